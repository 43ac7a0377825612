/*
 * Generates XML-style Data lines on Start. It reads a fixed input text file, keeps only lines
 * containing "public", takes the eighth space-separated token as a field name of DogsGameDefines,
 * reads that field by reflection and writes one element per match to a fixed output file. Lines
 * with too few tokens or an unknown field name are only logged, and any exception is logged with
 * its stack trace and source.
 */
using UnityEngine;
using System;
using System.IO;
using System.Reflection;
public class MyScrpteCreator : MonoBehaviour
{
    public static string dogsgamedefinetext = "Reply_Btn_Show_Text|Post_Btn_Show_Text|Send_Btn_Show_Text|Delete_Btn_Show_Text";
    public static string myoutputfont = "  = "+'"'+'"'+';';
    // Use this for initialization
    void Start()
    {
        Type me = typeof(DogsGameDefines);
        object obj = "DogsGameDefines";
        try
        {
            FileStream files = new FileStream(@"C:\Users\Administrator\Desktop\fsf.txt", FileMode.Open);
            FileStream filer = new FileStream(@"C:\Users\Administrator\Desktop\aaa.txt", FileMode.Create);
            StreamReader re = new StreamReader(files);
            //得到文件所有内容  
            string ss = re.ReadToEnd();
            re.Close();

            // Splitting on '\n' alone leaves a trailing '\r' on CRLF lines, which is why token 9
            // is trimmed of it below.
            string[] contents = ss.Split('\n');

            StreamWriter sw = new StreamWriter(filer);
            sw.AutoFlush = true;
            for (int i = 0; i < contents.Length; i++)
            {
                if (!contents[i].Contains("public"))
                    continue;
                // The split is on single spaces, so runs of spaces produce empty tokens, and
                // indexes 7 and 9 depend on the exact spacing of the line.
                string[] foo = contents[i].Trim('"').Split(' ');
                if (foo.Length > 9)
                {
                    FieldInfo fi = me.GetField(foo[7].Trim('\n', ' '));
                    if (fi == null)
                    {
                        Debuger.Log(i + "ss" + contents[i].Trim('"'));
                        continue;
                    }
                    // For a static field, GetValue ignores its object argument. EnText turns real
                    // newlines into a literal backslash-n. CnText is copied raw, so it keeps any
                    // quotes that are part of its token. TextID is the source line index i.
                    string newstr = " <Data Info=" + '"' + foo[7] + '"' + " EnText=" + '"' + fi.GetValue(obj).ToString().Replace("\n", @"\n") + '"' + " CnText=" + foo[9].TrimEnd('\n', '\r') + " TextID=" + '"' + i + '"' + "/>";
                    // Drops every semicolon, including any inside the texts.
                    sw.WriteLine(newstr.Replace(";", string.Empty));
                    continue;
                }

                Debuger.Log(i + "!!!!!!" + contents[i].Trim('"'));
                continue;
            }

            Debuger.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!~~~~~~~~~~~~~~~~~~finish!!!!!!!!!!!!!");
            sw.Close();
        }
        catch (System.Exception e)
        {
            Debuger.Log(e.StackTrace);
            Debuger.Log(e.Source);
        }
    }
    void Update()
    {

    }
}
