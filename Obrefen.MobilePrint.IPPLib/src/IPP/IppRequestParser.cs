using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// A request decoded into its header, its attribute groups and the document data that follows
    /// the end-of-attributes tag.
    /// </summary>
    public class IppMessage
    {
        public byte VersionMajor { get; set; }
        public byte VersionMinor { get; set; }
        public short OperationId { get; set; }
        public int RequestId { get; set; }
        public List<IppAttributeGroup> Groups { get; } = new List<IppAttributeGroup>();
        public byte[] Data { get; set; } = new byte[0];
    }

    /// <summary>
    /// Reads and writes the binary request encoding (RFC 8010): version, operation, request id,
    /// then tagged groups of name/value pairs up to the end-of-attributes tag. An empty name adds a
    /// value to the attribute before it. Integer and enum values are read as int, booleans as bool,
    /// character strings as string; any other value, and a whole collection up to its end tag, is
    /// kept as its raw bytes so that it is written back unchanged.
    /// </summary>
    public static class IppRequestParser
    {
        public static IppMessage Parse(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 8)
            {
                throw new ArgumentException("An IPP request has at least 8 bytes.", nameof(bytes));
            }

            var message = new IppMessage
            {
                VersionMajor = bytes[0],
                VersionMinor = bytes[1],
                OperationId = (short)((bytes[2] << 8) | bytes[3]),
                RequestId = (bytes[4] << 24) | (bytes[5] << 16) | (bytes[6] << 8) | bytes[7]
            };

            int pos = 8;
            IppAttributeGroup group = null;
            IppAttribute attribute = null;
            while (true)
            {
                if (pos >= bytes.Length)
                {
                    throw new InvalidDataException("The request ends before the end-of-attributes tag.");
                }
                byte tag = bytes[pos++];
                if (tag == (byte)IppGroupTag.EndOfAttributes)
                {
                    break;
                }
                if (tag < 0x10)
                {
                    group = new IppAttributeGroup((IppGroupTag)tag);
                    message.Groups.Add(group);
                    attribute = null;
                    continue;
                }
                if (group == null)
                {
                    throw new InvalidDataException("An attribute comes before the first group tag.");
                }

                string name = Encoding.UTF8.GetString(ReadField(bytes, ref pos));
                int valueStart = pos;
                byte[] value = ReadField(bytes, ref pos);
                object parsed;
                if (tag == (byte)IppValueTag.BegCollection)
                {
                    // The members up to the matching end tag travel with the collection value.
                    SkipCollection(bytes, ref pos);
                    parsed = bytes.Skip(valueStart).Take(pos - valueStart).ToArray();
                }
                else
                {
                    parsed = DecodeValue((IppValueTag)tag, value);
                }

                if (name.Length == 0)
                {
                    if (attribute == null)
                    {
                        throw new InvalidDataException("An additional value has no attribute before it.");
                    }
                    attribute.Values.Add(parsed);
                }
                else
                {
                    attribute = new IppAttribute(name, (IppValueTag)tag);
                    attribute.Values.Add(parsed);
                    group.Attributes.Add(attribute);
                }
            }

            message.Data = bytes.Skip(pos).ToArray();
            return message;
        }

        /// <summary>
        /// Replaces the values of the named operation attribute with the one string, or adds the
        /// attribute to the operation group (created if the request has none).
        /// </summary>
        public static void SetStringAttribute(IppMessage message, string name, string value, IppValueTag valueTag)
        {
            var group = message.Groups.FirstOrDefault(g => g.GroupTag == IppGroupTag.OperationAttributes);
            if (group == null)
            {
                group = new IppAttributeGroup(IppGroupTag.OperationAttributes);
                message.Groups.Insert(0, group);
            }

            var attribute = group.Attributes.FirstOrDefault(a => a.Name == name);
            if (attribute == null)
            {
                attribute = new IppAttribute(name, valueTag);
                group.Attributes.Add(attribute);
            }
            attribute.ValueTag = valueTag;
            attribute.Values.Clear();
            attribute.Values.Add(value);
        }

        public static byte[] Serialize(IppMessage message)
        {
            using (var ms = new MemoryStream())
            {
                ms.WriteByte(message.VersionMajor);
                ms.WriteByte(message.VersionMinor);
                WriteShort(ms, (ushort)message.OperationId);
                ms.WriteByte((byte)(message.RequestId >> 24));
                ms.WriteByte((byte)(message.RequestId >> 16));
                ms.WriteByte((byte)(message.RequestId >> 8));
                ms.WriteByte((byte)message.RequestId);

                foreach (var group in message.Groups)
                {
                    ms.WriteByte((byte)group.GroupTag);
                    foreach (var attribute in group.Attributes)
                    {
                        for (int i = 0; i < attribute.Values.Count; i++)
                        {
                            ms.WriteByte((byte)attribute.ValueTag);
                            WriteField(ms, Encoding.UTF8.GetBytes(i == 0 ? attribute.Name : string.Empty));
                            if (attribute.ValueTag == IppValueTag.BegCollection)
                            {
                                byte[] raw = (byte[])attribute.Values[i];
                                ms.Write(raw, 0, raw.Length);
                            }
                            else
                            {
                                WriteField(ms, EncodeValue(attribute.Values[i]));
                            }
                        }
                    }
                }
                ms.WriteByte((byte)IppGroupTag.EndOfAttributes);
                ms.Write(message.Data, 0, message.Data.Length);
                return ms.ToArray();
            }
        }

        private static byte[] ReadField(byte[] bytes, ref int pos)
        {
            if (pos + 2 > bytes.Length)
            {
                throw new InvalidDataException("A length field runs past the end of the request.");
            }
            int length = (bytes[pos] << 8) | bytes[pos + 1];
            pos += 2;
            if (pos + length > bytes.Length)
            {
                throw new InvalidDataException("A value runs past the end of the request.");
            }
            byte[] field = new byte[length];
            Array.Copy(bytes, pos, field, 0, length);
            pos += length;
            return field;
        }

        private static void SkipCollection(byte[] bytes, ref int pos)
        {
            int depth = 1;
            while (depth > 0)
            {
                if (pos >= bytes.Length)
                {
                    throw new InvalidDataException("A collection has no end tag.");
                }
                byte tag = bytes[pos++];
                ReadField(bytes, ref pos);
                ReadField(bytes, ref pos);
                if (tag == (byte)IppValueTag.BegCollection) depth++;
                else if (tag == (byte)IppValueTag.EndCollection) depth--;
            }
        }

        private static object DecodeValue(IppValueTag tag, byte[] value)
        {
            switch (tag)
            {
                case IppValueTag.Integer:
                case IppValueTag.Enum:
                    if (value.Length == 4)
                        return (value[0] << 24) | (value[1] << 16) | (value[2] << 8) | value[3];
                    break;
                case IppValueTag.Boolean:
                    if (value.Length == 1)
                        return value[0] != 0;
                    break;
                case IppValueTag.TextWithoutLanguage:
                case IppValueTag.NameWithoutLanguage:
                case IppValueTag.Keyword:
                case IppValueTag.Uri:
                case IppValueTag.UriScheme:
                case IppValueTag.Charset:
                case IppValueTag.NaturalLanguage:
                case IppValueTag.MimeMediaType:
                case IppValueTag.MemberAttrName:
                    return Encoding.UTF8.GetString(value);
            }
            return value;
        }

        private static byte[] EncodeValue(object value)
        {
            if (value is int)
            {
                int i = (int)value;
                return new[] { (byte)(i >> 24), (byte)(i >> 16), (byte)(i >> 8), (byte)i };
            }
            if (value is bool)
            {
                return new[] { (byte)((bool)value ? 1 : 0) };
            }
            if (value is string)
            {
                return Encoding.UTF8.GetBytes((string)value);
            }
            return (byte[])value;
        }

        private static void WriteShort(Stream s, ushort value)
        {
            s.WriteByte((byte)(value >> 8));
            s.WriteByte((byte)value);
        }

        private static void WriteField(Stream s, byte[] field)
        {
            WriteShort(s, (ushort)field.Length);
            s.Write(field, 0, field.Length);
        }
    }
}
