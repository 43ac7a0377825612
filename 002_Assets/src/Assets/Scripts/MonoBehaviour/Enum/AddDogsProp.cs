using UnityEngine;
using protocol;

// 用来记录狗狗属性的增加和概率
public class AddDogsProp 
{
    public EnumDogProp dog_prop;    //增加的属性
    public int percent;             //属性发生的概率
    public int value;               //属性值
}
