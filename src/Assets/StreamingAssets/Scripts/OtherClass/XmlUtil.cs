/*
 * Thin wrappers over XmlSerializer for turning XML text or streams into objects and objects back
 * into XML strings.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

public class XmlUtil
{
	public XmlUtil ()
	{}

	//将XML文本转换为指定类
    public static object Deserialize(Type type, string xml)
    {
        try
        {
            byte[] bytes = Encoding.Default.GetBytes(xml);
            MemoryStream stream = new MemoryStream(bytes);

            XmlSerializer formatter = new XmlSerializer(type);

            return formatter.Deserialize(stream);
        }
        catch
        {
            return null;
        }
    }
    /// <summary>
    /// Unlike the string overload, parse errors propagate here, and the caller's stream is not
    /// closed.
    /// </summary>
    public static object Deserialize(Type type, Stream stream)
    {
        XmlSerializer formatter = new XmlSerializer(type);
        return formatter.Deserialize(stream);
    }

	//将对象转换为指定XML，utf-8
    public static string Serializer(Type type, object obj)
    {
        MemoryStream stream = new MemoryStream();
		XmlSerializer xml = new XmlSerializer(type);
		try
		{
			xml.Serialize(stream, obj);
		}
		catch (InvalidOperationException)
		{
			throw;
		}
        // Rewinds after writing so the reader returns the whole document from the start.
        stream.Position = 0;
        StreamReader sr = new StreamReader(stream);
        string str = sr.ReadToEnd();

        sr.Dispose();
        stream.Dispose();

        return str;
    } 
}
