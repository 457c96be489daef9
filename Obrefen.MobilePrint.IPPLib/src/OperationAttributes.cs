/*
 * Writes IPP attribute groups in binary form onto a BinaryWriter. Every attribute writer in
 * AttributesBuilderBase emits a value tag, a two-byte name length, the name, a two-byte value
 * length and the value, all big-endian. Subclasses set TagValue and, in Write, emit that group tag
 * followed by their attributes. IPPRequest writes the operation group before the job group and
 * then closes the block with the end tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Obrefen.MobilePrint.IPPLib
{
    public abstract class AttributesBuilderBase
    {
        /// <summary>
        /// Delimiter tag that a subclass writes at the start of its Write to open its group; the
        /// base writers never emit it.
        /// </summary>
        public DelimiterTags TagValue { get; set; }
        public abstract void Write(BinaryWriter bw);

        public void WriteEnumAttribute(string name, int value, BinaryWriter bw)
        {
            // For name "copies" and value 2 the bytes are: tag, 00 06, the six name bytes, 00 04,
            // 00 00 00 02.
            bw.Write((byte)DataTag.INT_32); //value-tag for enum
            byte[] nameBytes = Encoding.UTF8.GetBytes(name);
            int nameLength = nameBytes.Length;
            bw.Write(GetShort(nameLength));
            bw.Write(nameBytes);
            bw.Write(GetShort(4));  //enum length is 4 bytes
            bw.Write(GetInt(value));  //enum value
        }
        public void WriteIntegerRangAttribute(string name, int lower, int upper, BinaryWriter bw)
        {

            // A range is two consecutive 4-byte integers, lower then upper, behind a length of 8.
            bw.Write((byte)DataTag.RANGE_OF_INTEGER);
            byte[] nameBytes = Encoding.UTF8.GetBytes(name);
            int nameLength = nameBytes.Length;
            bw.Write(GetShort(nameLength));
            bw.Write(nameBytes);
            bw.Write(GetShort(8));  //range length is 8 bytes

            bw.Write(GetInt(lower));  //range lower
            bw.Write(GetInt(upper));  //range upper

        }

        public void WriteEnumAttribute(string name, IList<int> values, BinaryWriter bw)
        {
            bw.Write((byte)DataTag.INT_32); //value-tag for enum
            byte[] nameBytes = Encoding.UTF8.GetBytes(name);
            int nameLength = nameBytes.Length;
            bw.Write(GetShort(nameLength));
            bw.Write(nameBytes);

            // After the first value, each further value repeats the value tag with a zero name
            // length, marking it as another value of the same attribute. For values {3, 4} the
            // output is tag, name, 00 04, 00 00 00 03, then tag, 00 00, 00 04, 00 00 00 04. An
            // empty list writes only the tag and name.
            for (int c = 0; c < values.Count; c++)
            {
                if (c > 0)
                {
                    bw.Write((byte)DataTag.INT_32); //value-tag for enum
                    bw.Write(GetShort(0));
                }
                bw.Write(GetShort(4));  //enum length is 4 bytes
                bw.Write(GetInt(values[c]));  //enum value
            }
        }

        public void WriteMediaTypeAttribute(string name, IList<string> values, BinaryWriter bw)
        {
            bw.Write((byte)DataTag.MIME_MEDIA_TYPE);
            byte[] nameBytes = Encoding.UTF8.GetBytes(name);
            int nameLength = nameBytes.Length;
            bw.Write(GetShort(nameLength));
            bw.Write(nameBytes);

            // Uses the same additional-value layout as the enum list writer, for media-type
            // strings.
            for (int c = 0; c < values.Count; c++)
            {
                if (c > 0)
                {
                    bw.Write((byte)DataTag.MIME_MEDIA_TYPE);
                    bw.Write(GetShort(0));
                }
                bw.Write(GetShort(values[c].Length));
                bw.Write(Encoding.UTF8.GetBytes(values[c]));
            }
        }


        public void WriteAttribute(string name, int value, BinaryWriter bw)
        {
            bw.Write((byte)DataTag.INTEGER_32);
            byte[] nameBytes = Encoding.UTF8.GetBytes(name);
            int nameLength = nameBytes.Length;
            bw.Write(GetShort(nameLength));
            bw.Write(nameBytes);
            bw.Write(GetShort(4));  //int length is 4 bytes
            bw.Write(GetInt(value));  //int value
        }

        public void WriteAttribute(string name, short value, BinaryWriter bw)
        {
            byte[] nameBytes = Encoding.UTF8.GetBytes(name);
            int nameLength = nameBytes.Length;

            bw.Write((byte)DataTag.INTEGER_32);
            bw.Write(GetShort(nameLength));
            bw.Write(nameBytes);
            bw.Write(GetShort(2)); //short length is 2 bytes
            bw.Write(GetShort(value));  //short value
        }

        public void WriteAttribute(string name, bool value, BinaryWriter bw)
        {
            byte[] nameBytes = Encoding.UTF8.GetBytes(name);
            int nameLength = nameBytes.Length;


            bw.Write((byte)DataTag.BOOLEAN);
            bw.Write(GetShort(nameLength));
            bw.Write(nameBytes);
            // A boolean is one byte: BinaryWriter writes true as 1 and false as 0.
            bw.Write(GetShort(1));  //bool length is 1 byte
            bw.Write(value);  //bool value
        }

        public void WriteAttribute(string name, string value, byte valueTag, BinaryWriter bw)
        {
            byte[] nameBytes = Encoding.UTF8.GetBytes(name);
            int nameLength = nameBytes.Length;

            bw.Write((byte)valueTag);
            bw.Write(GetShort(nameLength));
            bw.Write(nameBytes);
            // The length is the UTF-8 byte count, not the character count, so "é" gets length 2.
            // The value is encoded once for the length and again for the bytes written.
            bw.Write(GetShort(Encoding.UTF8.GetBytes(value).Length));
            bw.Write(Encoding.UTF8.GetBytes(value));
        }


        /// <summary>
        /// Two-byte big-endian encoding used for every name and value length; values beyond the
        /// Int16 range make Convert.ToInt16 throw.
        /// </summary>
        private byte[] GetShort(int value)
        {
            Int16 number = Convert.ToInt16(value);
            return new byte[2] { (byte)((number & 0xff00) >> 8), (byte)((number & 0x00ff)) };
        }


        private short GetShort(byte[] value)
        {
            return (short)((value[0] << 8 & (value[1])));
        }

        /// <summary>
        /// Four-byte big-endian encoding, the same as IPPUtils.InttoBytes.
        /// </summary>
        public byte[] GetInt(int value)
        {
            byte[] result = new byte[4];
            result[0] = (byte)((value >> 24) & 0xFF);
            result[1] = (byte)((value >> 16) & 0xFF);
            result[2] = (byte)((value >> 8) & 0xFF);
            result[3] = (byte)((value >> 0) & 0xFF);
            return result;
        }

    }

    public class OperationAttributes : AttributesBuilderBase
    {
        public string charset { get; set; }
        public string language { get; set; }
        public string printerUri { get; set; }
        public string requestingUser { get; set; }
        public string jobName { get; set; }
        public string documentFormat { get; set; }

        

        /// <summary>
        /// Defaults are charset utf-8, language en-us and no document format; the group tag is
        /// fixed to OperationAttribute.
        /// </summary>
        public OperationAttributes(string _printerUri, string _requestingUser, string _jobName, string _documentFormat ="", string _charset = ("utf-8"), string _language = "en-us") : base()
        {
            printerUri = _printerUri;
            requestingUser = _requestingUser;
            jobName = _jobName;
            charset = _charset;
            language = _language;
            documentFormat = _documentFormat;
            TagValue = DelimiterTags.OperationAttribute;
        }

        public override void Write(BinaryWriter bw)
        {

            // The group tag comes first so the attributes after it belong to the operation group.
            // Charset and natural language are written before everything else.
            bw.Write((byte)TagValue); 

            WriteAttribute("attributes-charset", charset, (byte)DataTag.CHARSET, bw);
            WriteAttribute("attributes-natural-language", language, (byte)DataTag.NATURAL_LANGUAGE, bw);
            WriteAttribute("printer-uri", printerUri, (byte)DataTag.URI, bw);
            WriteAttribute("requesting-user-name", requestingUser, (byte)DataTag.NAME_WITHOUT_LANGUAGE, bw);
            WriteAttribute("job-name", jobName, (byte)DataTag.NAME_WITHOUT_LANGUAGE, bw);
            // document-format is emitted only when non-empty. IPPRequest always passes an empty
            // string, so its requests never carry it.
            if (!string.IsNullOrEmpty(documentFormat))
                WriteAttribute("document-format", documentFormat, (byte)DataTag.MIME_MEDIA_TYPE, bw);
        }
    }



    

    class JobAttributes : AttributesBuilderBase
    {
        private string m_status;
        private int m_state;

         /// <summary>
         /// Sets the group tag to JobAttribute and stores a status string and a state number,
         /// defaulting to job-printing and 5.
         /// </summary>
         public JobAttributes(string status = "job-printing", int state = 5)
        {
            this.TagValue = DelimiterTags.JobAttribute;
            m_status = status;
            m_state = state;
        }

        public override void Write(BinaryWriter bw)
        {
        }
    }
}
