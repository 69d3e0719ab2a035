// Stand-in for XNA Framework 3.1 (not available here): reads XNA's intermediate XML format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>
    /// Reads &lt;XnaContent&gt;&lt;Asset Type="..."&gt;: objects are made with their parameterless
    /// constructor, then each child element is set on the field or property of that name.
    /// </summary>
    internal static class IntermediateReader
    {
        /// <summary>
        /// NonPublic lets the XML set private fields and properties as well. XNA's intermediate
        /// serializer handles only public members unless a member is marked ContentSerializer, and
        /// it skips members marked ContentSerializerIgnore; this reader checks neither attribute.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public
            | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static object Read(string path, Type type)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            return ReadValue((XmlElement)document.DocumentElement.SelectSingleNode("Asset"), type);
        }

        private static object ReadValue(XmlElement element, Type type)
        {
            if (element.GetAttribute("Null") == "true")
            {
                return null;
            }
            if (element.HasAttribute("Type"))
            {
                type = FindType(element.GetAttribute("Type"));
            }
            string text = element.InnerText;
            if (type == typeof(string))
            {
                return text;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, string.Join(",", Split(text)));
            }
            if (type.IsPrimitive)
            {
                return Convert.ChangeType(text.Trim(), type, CultureInfo.InvariantCulture);
            }
            if (type == typeof(Vector2))
            {
                string[] parts = Split(text);
                return new Vector2(float.Parse(parts[0], CultureInfo.InvariantCulture),
                    float.Parse(parts[1], CultureInfo.InvariantCulture));
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return ReadList(element, type);
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                Type[] arguments = type.GetGenericArguments();
                IDictionary dictionary = (IDictionary)Activator.CreateInstance(type);
                foreach (XmlElement item in element.SelectNodes("Item"))
                {
                    dictionary.Add(ReadValue(item["Key"], arguments[0]), ReadValue(item["Value"], arguments[1]));
                }
                return dictionary;
            }
            object value = Activator.CreateInstance(type, true);
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlElement)
                {
                    SetMember(value, (XmlElement)child);
                }
            }
            return value;
        }

        /// <summary>Lists of primitives are space-separated; other lists are Item elements.</summary>
        private static IList ReadList(XmlElement element, Type type)
        {
            Type itemType = type.GetGenericArguments()[0];
            IList list = (IList)Activator.CreateInstance(type);
            if (itemType.IsPrimitive)
            {
                foreach (string part in Split(element.InnerText))
                {
                    list.Add(Convert.ChangeType(part, itemType, CultureInfo.InvariantCulture));
                }
            }
            else
            {
                foreach (XmlElement item in element.SelectNodes("Item"))
                {
                    list.Add(ReadValue(item, itemType));
                }
            }
            return list;
        }

        /// <summary>Sets the field or property (public or not, also inherited) named by the element.</summary>
        private static void SetMember(object target, XmlElement element)
        {
            string name = element.LocalName;
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members);
                if (field != null)
                {
                    field.SetValue(target, ReadValue(element, field.FieldType));
                    return;
                }
                PropertyInfo property = type.GetProperty(name, Members);
                if (property != null && property.GetSetMethod(true) != null)
                {
                    property.SetValue(target, ReadValue(element, property.PropertyType), null);
                    return;
                }
            }
            throw new InvalidOperationException("No field or property " + name + " in " + target.GetType().FullName);
        }

        /// <summary>
        /// Only a full type name is found here. In XNA's format the Type attribute may also use a
        /// namespace prefix declared by an xmlns attribute on XnaContent; this lookup does not
        /// resolve such a prefix and throws for it.
        /// </summary>
        private static Type FindType(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name);
                if (type != null)
                {
                    return type;
                }
            }
            throw new InvalidOperationException("Unknown content type " + name);
        }

        private static string[] Split(string text)
        {
            return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
