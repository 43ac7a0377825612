/*
 * Groups a furniture GameObject with its original material, shader and rgb_x value, with no
 * behaviour of its own.
 */
using UnityEngine;

public class Furni_Material {
    public GameObject furni_model;
    public Material Orginal_Material;         // 原材质
    public Shader shader;                      // 材质shader（使用到的）
    public int rgb_x;                          // shader中rgb色系中x的参数值
}
