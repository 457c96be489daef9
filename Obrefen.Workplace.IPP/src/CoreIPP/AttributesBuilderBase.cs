using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Every attribute is written as a one-byte value tag, then a 2-byte big-endian name length and
    /// the UTF-8 name, then a 2-byte big-endian value length and the value bytes. For the second
    /// and later values of a multi-valued attribute, the tag is repeated with a name length of 0,
    /// and that is what ties the value to the preceding name.
    /// </summary>
    public abstract class AttributesBuilderBase
    {
        /// <summary>
        /// Group tag of the printer-attributes group in a response (RFC 8010 3.5.1).
        /// </summary>
        public enum AttributeGroupTags : byte
        {
            printerAttributesTag = 0x04
        }

        /// <summary>
        /// Each derived builder writes its complete attribute payload to the given writer.
        /// </summary>
        public abstract void Write(BinaryWriter bw);

        public void WriteURIAttribute(string name, string uri, BinaryWriter bw)
        {

            // Null or empty URIs are skipped entirely, so the caller cannot rely on the attribute
            // being present.
            if (string.IsNullOrEmpty(uri))
            {
                return;
            }
            //If the attribute is empty, don't add it to the response body.

            bw.Write((byte)AttributeType.Uri);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            // The length is taken from the UTF-8 byte count, not the character count. "é" takes 2
            // bytes, so the prefix stays in step with the bytes that follow.
            bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(uri).Length));
            bw.Write(UTF8Encoding.UTF8.GetBytes(uri));

        }

        public void Write1SetOfURIAttribute(string name, IList<string> values, BinaryWriter bw)
        {
            // An empty or null list writes nothing. Writing only the tag and name would produce an
            // attribute with no value.
            if (values == null || values.Count() < 1) return;

            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write((byte)AttributeType.Uri);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            for (int idx = 0; idx < values.Count; idx++)
            {
                if(idx > 0)
                {
                    bw.Write((byte)AttributeType.Uri);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(values[idx]).Length));
                bw.Write(UTF8Encoding.UTF8.GetBytes(values[idx]));
            }
        }

        public void WriteCharsetAttribute(string name, string value, BinaryWriter bw)
        {

            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;

            bw.Write((byte)AttributeType.Charset);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(value).Length));
            bw.Write(UTF8Encoding.UTF8.GetBytes(value));
        }


        public void Write1SetOfCharsetAttribute(string name, IList<string> values, BinaryWriter bw)
        {

            // This method has no empty-list guard. With zero values it writes the tag and name and
            // no value length, which leaves the message out of step for the next reader. The same
            // holds for the other Write1SetOf methods that start without a guard.
            bw.Write((byte)AttributeType.Charset);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            for (int idx = 0; idx < values.Count; idx++)
            {
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.Charset);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(values[idx]).Length));
                bw.Write(UTF8Encoding.UTF8.GetBytes(values[idx]));
            }
        }


        public void WriteNaturalLanguageAttribute(string name, string value, BinaryWriter bw)
        {

            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;

            bw.Write((byte)AttributeType.NaturalLanguage);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(value).Length));
            bw.Write(UTF8Encoding.UTF8.GetBytes(value));
        }

        public void Write1SetOfNaturalLanguageAttribute(string name, IList<string> values, BinaryWriter bw)
        {
            bw.Write((byte)AttributeType.NaturalLanguage);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            for (int idx = 0; idx < values.Count; idx++)
            {
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.NaturalLanguage);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(values[idx]).Length));
                bw.Write(UTF8Encoding.UTF8.GetBytes(values[idx]));
            }
        }

        public void WriteResolutionAttribute(string name, Resolution res, BinaryWriter bw)
        {

            bw.Write((byte)AttributeType.Resolution);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            // A resolution value is always 9 bytes: 4-byte x, 4-byte y, and 1 units byte.
            bw.Write(this.GetShort(9));
            bw.Write(this.GetInt(res.xRes));
            bw.Write(this.GetInt(res.yRes));
            // BinaryWriter.Write(byte) emits exactly one byte, which matches the 9-byte length
            // written above.
            bw.Write(res.units);
        }

        public void Write1SetOfResolutionAttribute(string name, IList<Resolution> values, BinaryWriter bw)
        {

            bw.Write((byte)AttributeType.Resolution);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            for (int idx = 0; idx < values.Count; idx++)
            {
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.Resolution);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(9));
                bw.Write(this.GetInt(values[idx].xRes));
                bw.Write(this.GetInt(values[idx].yRes));
                bw.Write(values[idx].units);
            }
        }

        public void WriteTextAttribute(string name, string value, BinaryWriter bw)
        {
            // The language tag is fixed, so every text value from this method is labelled with
            // this same tag.
            byte[] languageTag = UTF8Encoding.UTF8.GetBytes("en-us");
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            byte[] valBuffer = UTF8Encoding.UTF8.GetBytes(value);

            bw.Write((byte)AttributeType.TextWithLanguage);
            bw.Write(this.GetShort(nameBuffer.Length));
            bw.Write(nameBuffer);
            // The value is a nested structure: a 2-byte tag length, the tag, a 2-byte text length,
            // and the text. The outer length is therefore 4 plus both parts. For "Hi" with the
            // 5-byte tag that gives 4+5+2 = 11.
            bw.Write(this.GetShort(4 + languageTag.Length + valBuffer.Length));
            bw.Write(this.GetShort(languageTag.Length));
            bw.Write(languageTag);
            bw.Write(this.GetShort(valBuffer.Length));
            bw.Write(valBuffer);
        }

        public void WriteTextWithoutLanguageAttribute(string name, string value, BinaryWriter bw)
        {
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write((byte)AttributeType.TextWithoutLanguage);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(value).Length));
            bw.Write(UTF8Encoding.UTF8.GetBytes(value));
        }

        public void Write1SetOfTextWithoutLanguageAttribute(string name, IList<string> values, BinaryWriter bw)
        {
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write((byte)AttributeType.TextWithoutLanguage);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            for (int idx = 0; idx < values.Count; idx++)
            {
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.TextWithoutLanguage);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(values[idx]).Length));
                bw.Write(UTF8Encoding.UTF8.GetBytes(values[idx]));
            }
        }

        public void WriteNameAttribute(string name, string value, BinaryWriter bw)
        {
            byte[] languageTag = UTF8Encoding.UTF8.GetBytes("en-us");
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            byte[] valBuffer = UTF8Encoding.UTF8.GetBytes(value);

            bw.Write((byte)AttributeType.NameWithLanguage);
            bw.Write(this.GetShort(nameBuffer.Length));
            bw.Write(nameBuffer);
            bw.Write(this.GetShort(4 + languageTag.Length + valBuffer.Length));
            bw.Write(this.GetShort(languageTag.Length));
            bw.Write(languageTag);
            bw.Write(this.GetShort(valBuffer.Length));
            bw.Write(valBuffer);
        }

        public void WriteNameWithoutLanguageAttribute(string name, string value, BinaryWriter bw)
        {
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write((byte)AttributeType.NameWithoutLanguage);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(value).Length));
            bw.Write(UTF8Encoding.UTF8.GetBytes(value));
        }

        public void Write1SetOfNameWithoutLanguageAttribute(string name, IList<string> values, BinaryWriter bw)
        {
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write((byte)AttributeType.NameWithoutLanguage);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            for (int idx = 0; idx < values.Count; idx++)
            {
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.NameWithoutLanguage);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(values[idx]).Length));
                bw.Write(UTF8Encoding.UTF8.GetBytes(values[idx]));
            }
        }

        public void Write1OrderedSetOfNameWithoutLanguageAttribute(string name, LinkedList<string> values, BinaryWriter bw)
        {
            // An empty list writes nothing, for the same reason as the guard in
            // Write1SetOfURIAttribute. A null list throws here instead.
            if (values.Count == 0)
            {
                return;
            }
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write((byte)AttributeType.NameWithoutLanguage);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            int idx = 0;
            foreach (string nameVal in values)
            {
                // The post-increment makes the first element test 0, so only later elements get
                // the repeated tag and zero-length name.
                if (idx++ > 0)
                {
                    bw.Write((byte)AttributeType.NameWithoutLanguage);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(nameVal).Length));
                bw.Write(UTF8Encoding.UTF8.GetBytes(nameVal));
            }
        }
        public void Write1OrderedSetOfURIAttribute(string name, LinkedList<string> values, BinaryWriter bw)
        {
            if (values.Count == 0)
            {
                return;
            }
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write((byte)AttributeType.Uri);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            int idx = 0;
            foreach (string uriVal in values)
            {
                if (idx++ > 0)
                {
                    bw.Write((byte)AttributeType.Uri);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(uriVal).Length));
                bw.Write(UTF8Encoding.UTF8.GetBytes(uriVal));
            }
        }
        public void Write1OrderedSetOfKeywordAttribute(string name, LinkedList<string> values, BinaryWriter bw)
        {
            if (values.Count == 0)
            {
                return;
            }
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write((byte)AttributeType.Keyword);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            int idx = 0;
            foreach (string uriVal in values)
            {
                if (idx++ > 0)
                {
                    bw.Write((byte)AttributeType.Keyword);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(uriVal).Length));
                bw.Write(UTF8Encoding.UTF8.GetBytes(uriVal));
            }
        }

        public void Write1OrderedSetOfTextWithoutLanguageAttribute(string name, LinkedList<string> values, BinaryWriter bw)
        {
            if (values.Count == 0)
            {
                return;
            }
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write((byte)AttributeType.TextWithoutLanguage);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            int idx = 0;
            foreach(string textVal in values)
            {
                if (idx++ > 0)
                {
                    bw.Write((byte)AttributeType.TextWithoutLanguage);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(textVal).Length));
                bw.Write(UTF8Encoding.UTF8.GetBytes(textVal));
            }
        }

        public void Write1OrderedSetOfOctetString(string name, LinkedList<byte[]> values, BinaryWriter bw)
        {
            if (values.Count == 0)
            {
                return;
            }
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            // Octet strings are written under UnknownAttributeType. Each strip length must fit in
            // the 2-byte prefix.
            bw.Write((byte)AttributeType.UnknownAttributeType);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            int idx = 0;
            foreach (byte[] strip in values)
            {
                if (idx++ > 0)
                {
                    bw.Write((byte)AttributeType.UnknownAttributeType);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(strip.Length));
                bw.Write(strip);
            }
        }

        public void WriteEnumAttribute(string name, int value, BinaryWriter bw)
        {
            bw.Write((byte)AttributeType.Enum);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            // Enum and integer values always occupy 4 big-endian bytes.
            bw.Write(this.GetShort(4));
            bw.Write(GetInt(value));
        }

        public void Write1SetOfEnumAttribute(string name, IList<int> values, BinaryWriter bw)
        {
            bw.Write((byte)AttributeType.Enum);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            for (int idx = 0; idx < values.Count; idx++)
            {
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.Enum);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(4));
                bw.Write(GetInt(values[idx]));
            }
        }
        public void WriteIntAttribute(string name, int value, BinaryWriter bw)
        {
            bw.Write((byte)AttributeType.Integer);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            bw.Write(this.GetShort(4));
            bw.Write(GetInt(value));
        }

        public void Write1SetOfIntAttribute(string name, IList<int> values, BinaryWriter bw)
        {
            bw.Write((byte)AttributeType.Integer);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            for(int idx = 0; idx < values.Count; idx++)
            {
                if(idx > 0)
                {
                    bw.Write((byte)AttributeType.Integer);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(4));
                bw.Write(GetInt(values[idx]));
            }
        }

        public void WriteRangeOfIntAttribute(string name, int lower, int upper, BinaryWriter bw)
        {
            bw.Write((byte)AttributeType.IntegerRange);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            // An empty name is legitimate here. When this method is called for a collection member
            // value, the name was already given by the preceding member-name entry.
            if (name != null && name.Length > 0)
            {
                bw.Write(this.GetShort(nameLen));
                bw.Write(nameBuffer);
            }
            else
            {
                // If name is null or empty assume there is no name length.
                bw.Write(this.GetShort(0));
            }

            // A range is 8 bytes: the lower bound and then the upper bound, each 4 bytes.
            bw.Write(this.GetShort(8));
            bw.Write(this.GetInt(lower));
            bw.Write(this.GetInt(upper));
        }

        public void Write1SetOfRangeOfIntAttribute(string name, IList<int> values, BinaryWriter bw)
        {
            bw.Write((byte)AttributeType.IntegerRange);
            // UTF8.GetBytes throws on a null name, so callers must pass a string, even an empty
            // one.
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            for (int idx = 0; idx < values.Count; idx++)
            {
                // The index is even on each pass, so this test marks every range after the first.
                // Each later range gets its own tag and a zero-length name, which makes it an
                // additional value of the same attribute.
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.IntegerRange);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(8));
                bw.Write(GetInt(values[idx++]));
                if(idx < values.Count)
                {
                    bw.Write(GetInt(values[idx]));
                }
                else
                {
                    bw.Write(GetInt(0));
                }
            }
        }


        public void WriteMediaTypeAttribute(string name, string value, BinaryWriter bw)
        {
            bw.Write((byte)AttributeType.MimeMediaType);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            byte[] valBuffer = UTF8Encoding.UTF8.GetBytes(value);
            bw.Write(this.GetShort(valBuffer.Length));
            bw.Write(valBuffer);
        }
        public void Write1SetOfMediaTypeAttribute(string name, IList<string> values, BinaryWriter bw)
        {
            bw.Write((byte)AttributeType.MimeMediaType);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            for(int idx = 0; idx < values.Count; idx++)
            {
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.MimeMediaType);
                    bw.Write(this.GetShort(0));
                }
                byte[] valBuffer = UTF8Encoding.UTF8.GetBytes(values[idx]);
                bw.Write(this.GetShort(valBuffer.Length));
                bw.Write(valBuffer);
            }
        }
        public void WriteShortAttribute(string name, short value, BinaryWriter bw)
        {
            // This writes the integer tag, so the short value is widened to the 4-byte integer
            // form that readers expect: the same bytes as an integer attribute.
            this.WriteIntAttribute(name, value, bw);
        }
        public void WriteBooleanAttribute(string name, bool value, BinaryWriter bw)
        {
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write((byte)AttributeType.Boolean);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            bw.Write(this.GetShort(1));
            // BinaryWriter writes a bool as a single byte, 1 or 0, which matches the length of 1.
            bw.Write(value);
        }

        public void WriteKeywordAttribute(string name, string value, BinaryWriter bw)
        {
            if (string.IsNullOrEmpty(value))
            {
                // An empty keyword is never written.
                return;// If the value not needed don't write the attribute, else a bad request response will ensue.
            }

            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write((byte)AttributeType.Keyword);
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(value).Length));
            bw.Write(UTF8Encoding.UTF8.GetBytes(value));
        }

        public void Write1SetOfKeywordAttribute(string name, IList<string> values, BinaryWriter bw)
        {
            if (values == null || values.Count() < 1) return;

            bw.Write((byte)AttributeType.Keyword);
            byte[] nameBuffer = UTF8Encoding.UTF8.GetBytes(name);
            int nameLen = nameBuffer.Length;
            bw.Write(this.GetShort(nameLen));
            bw.Write(nameBuffer);
            for(int idx = 0; idx < values.Count; idx++)
            {
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.Keyword);
                    bw.Write(this.GetShort(0));
                }
                bw.Write(this.GetShort(UTF8Encoding.UTF8.GetBytes(values[idx]).Length));
                bw.Write(UTF8Encoding.UTF8.GetBytes(values[idx]));
            }
        }

        /// <summary>
        /// Inside a collection, a member is written as a member-name entry whose own name is empty
        /// and whose value is the member's name. That entry is followed by the member's value, also
        /// with an empty name.
        /// </summary>
        private void WriteMediaColorMember(MediaItem media, BinaryWriter bw)
        {
            string tmpName = "media-color";
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.MemberAttrName);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            // A null mediaColor would throw in GetBytes. WriteMediaCollectionData calls this only
            // when the field is non-null.
            tmpName = media.mediaColor;
            tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.Keyword);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
        }
        private void WriteMediaSourceMember(MediaItem media, BinaryWriter bw)
        {
            string tmpName = "media-source";
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.MemberAttrName);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            tmpName = media.mediaSource;
            tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.Keyword);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);

        }
        private void WriteMediaTypeMember(MediaItem media, BinaryWriter bw)
        {
            string tmpName = "media-type";
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.MemberAttrName);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            tmpName = media.mediaType;
            tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.Keyword);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);

        }
        private void WriteMediaMarginMember(string margin, int marginValue, BinaryWriter bw)
        {
            string tmpName = margin;
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.MemberAttrName);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            bw.Write((byte)AttributeType.Integer);
            bw.Write(GetShort(0));
            bw.Write(GetShort(4));
            bw.Write(GetInt(marginValue));
        }
        private void WriteMediaSizeData(MediaItem media, BinaryWriter bw)
        {
            string tmpName = "x-dimension";
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.MemberAttrName);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            // A positive range field switches the member from a single integer to a range, with
            // xDimension as the lower bound and xDimensionRange as the upper bound.
            if (media.xDimensionRange > 0)
            {
                this.WriteRangeOfIntAttribute("", media.xDimension, media.xDimensionRange, bw);
            }
            else
            {
                bw.Write((byte)AttributeType.Integer);
                bw.Write(GetShort(0));
                bw.Write(GetShort(4));
                bw.Write(GetInt(media.xDimension));
            }
            tmpName = "y-dimension";
            tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.MemberAttrName);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            if (media.yDimensionRange > 0)
            {
                this.WriteRangeOfIntAttribute("", media.yDimension, media.yDimensionRange, bw);
            }
            else
            {
                bw.Write((byte)AttributeType.Integer);
                bw.Write(GetShort(0));
                bw.Write(GetShort(4));
                bw.Write(GetInt(media.yDimension));
            }

        }

        private void WriteMediaSizeMember(MediaItem media, BinaryWriter bw)
        {
            string tmpName = "media-size";
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.MemberAttrName);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);

            // A nested collection opens and closes with zero name and value lengths, because the
            // member-name entry just before it already named the collection.
            bw.Write((byte)AttributeType.BEGIN_COLLECTION);
            bw.Write((short)0);
            bw.Write((short)0);
            WriteMediaSizeData(media, bw);

            bw.Write((byte)AttributeType.END_COLLECTION);
            bw.Write((short)0);
            bw.Write((short)0);
        }

        private void WriteMediaColDatabaseData(MediaItem media, BinaryWriter bw)
        {
            

            // The size is written only when both dimensions are positive. Zero margins are omitted
            // rather than written as 0.
            if (media.xDimension > 0 && media.yDimension > 0)
            {
                WriteMediaSizeMember(media, bw);
            }
            if (media.bottomMargin > 0)
            {
                WriteMediaMarginMember("media-bottom-margin", media.bottomMargin, bw);
            }
            if (media.topMargin > 0)
            {
                WriteMediaMarginMember("media-top-margin", media.topMargin, bw);
            }
            if (media.leftMargin > 0)
            {
                WriteMediaMarginMember("media-left-margin", media.leftMargin, bw);
            }
            if (media.rightMargin > 0)
            {
                WriteMediaMarginMember("media-right-margin", media.rightMargin, bw);
            }

        }
        /// <summary>
        /// Members are written in a fixed order: color, source and type, then size, then the
        /// margins. Unlike WriteMediaColDatabaseData, this includes the color, source and type
        /// members.
        /// </summary>
        private void WriteMediaCollectionData(MediaItem media, BinaryWriter bw)
        {
            if (media.mediaColor != null)
            {
                WriteMediaColorMember(media, bw);
            }
            if (media.mediaSource != null)
            {
                WriteMediaSourceMember(media, bw);
            }
            if (media.mediaType != null)
            {
                WriteMediaTypeMember(media, bw);
            }

            if (media.xDimension > 0 && media.yDimension > 0)
            {
                WriteMediaSizeMember(media, bw);
            }
            if (media.bottomMargin > 0)
            {
                WriteMediaMarginMember("media-bottom-margin", media.bottomMargin, bw);
            }
            if (media.topMargin > 0)
            {
                WriteMediaMarginMember("media-top-margin", media.topMargin, bw);
            }
            if (media.leftMargin > 0)
            {
                WriteMediaMarginMember("media-left-margin", media.leftMargin, bw);
            }
            if (media.rightMargin > 0)
            {
                WriteMediaMarginMember("media-right-margin", media.rightMargin, bw);
            }

        }
        public void WriteMediaSizeCollection(string name, MediaItem media, BinaryWriter bw)
        {
            string tmpName = name;
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.BEGIN_COLLECTION);
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            // The opening tag of the collection carries its name and a value length of 0. The
            // members follow, and the matching END_COLLECTION closes it.
            bw.Write(GetShort(0));
            WriteMediaSizeData(media, bw);

            bw.Write((byte)AttributeType.END_COLLECTION);
            bw.Write((short)0);
            bw.Write((short)0);
        }

        public void Write1SetOfMediaSizeCollection(string name, IList<MediaItem> values, BinaryWriter bw)
        {
            string tmpName = name;
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.BEGIN_COLLECTION);
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            bw.Write(GetShort(0));
            // Every element is closed with its own END_COLLECTION. Later elements open with a
            // nameless BEGIN_COLLECTION, so they become further values of the same named
            // attribute.
            for (int idx = 0; idx< values.Count; idx++)
            {
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.BEGIN_COLLECTION);
                    bw.Write(GetShort(0));
                    bw.Write(GetShort(0));
                }
                WriteMediaSizeData(values[idx], bw);
                bw.Write((byte)AttributeType.END_COLLECTION);
                bw.Write((short)0);
                bw.Write((short)0);
            }
        }

        public void WriteMediaCollection(string name, MediaItem media, BinaryWriter bw)
        {
            string tmpName = name;
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.BEGIN_COLLECTION);
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            bw.Write(GetShort(0));
            WriteMediaCollectionData(media, bw);

            bw.Write((byte)AttributeType.END_COLLECTION);
            bw.Write((short)0);
            bw.Write((short)0);
        }

        public void Write1SetOfMediaCollection(string name, IList<MediaItem> values, BinaryWriter bw)
        {
            string tmpName = name;
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.BEGIN_COLLECTION);
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            bw.Write(GetShort(0));
            for (int idx = 0; idx< values.Count; idx++)
            {
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.BEGIN_COLLECTION);
                    bw.Write(GetShort(0));
                    bw.Write(GetShort(0));
                }
                WriteMediaCollectionData(values[idx], bw);
                bw.Write((byte)AttributeType.END_COLLECTION);
                bw.Write((short)0);
                bw.Write((short)0);
            }
        }

        public void WriteMediaDatabaseCollection(string name, MediaItem media, BinaryWriter bw)
        {
            string tmpName = name;
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.BEGIN_COLLECTION);
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            bw.Write(GetShort(0));
            WriteMediaColDatabaseData(media, bw);

            bw.Write((byte)AttributeType.END_COLLECTION);
            bw.Write((short)0);
            bw.Write((short)0);
        }

        public void Write1SetOfMediaDatabaseCollection(string name, IList<MediaItem> values, BinaryWriter bw)
        {
            string tmpName = name;
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.BEGIN_COLLECTION);
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            bw.Write(GetShort(0));
            for (int idx = 0; idx < values.Count; idx++)
            {
                if (idx > 0)
                {
                    bw.Write((byte)AttributeType.BEGIN_COLLECTION);
                    bw.Write(GetShort(0));
                    bw.Write(GetShort(0));
                }
                WriteMediaColDatabaseData(values[idx], bw);
                bw.Write((byte)AttributeType.END_COLLECTION);
                bw.Write((short)0);
                bw.Write((short)0);
            }
        }

        public void WriteUnsupportedAttributeGroup(IPPRequest request, BinaryWriter bw)
        {
            // The delimiter tag is always written, even when there are no unsupported attributes.
            // In that case the reply carries an empty group.
            bw.Write((byte)IPPRequest.DelimiterTag.UNSUPPORTED_ATTRIBUTES_TAG);

            foreach(IPPRequest.IPPAttribute attr in request.UnsupportedJobAttributes)
            {
                switch (attr.AttrType)
                {
                    case AttributeType.Boolean:
                        bool retVal = false;
                        // Length >= 0 is true for every non-null string, so in practice this test
                        // is only a null check. An empty or unparseable value becomes false here,
                        // and 0 in the integer case below.
                        if (attr.Value != null && attr.Value.Length >= 0)
                        {
                            if (!bool.TryParse(attr.Value, out retVal))
                            {
                                retVal = false;
                            }
                        }
                        WriteBooleanAttribute(attr.Name, retVal, bw);
                        break;
                    case AttributeType.Integer:
                    case AttributeType.Enum:
                        int intValue = 0;
                        if (attr.Value != null && attr.Value.Length >= 0)
                        {
                            if (!int.TryParse(attr.Value, out intValue))
                            {
                                intValue = 0;
                            }
                        }
                        if (attr.AttrType == AttributeType.Enum)
                        {
                            WriteEnumAttribute(attr.Name, intValue, bw);
                        }
                        else
                        {
                            WriteIntAttribute(attr.Name, intValue, bw);
                        }
                        break;
                    case AttributeType.Resolution:
                    case AttributeType.IntegerRange:
                        List<int> ilist = new List<int>();
                        if (attr.Value != null && attr.Value.Length >= 0)
                        {
                            // int.Parse throws FormatException or OverflowException on any element
                            // that is not a 32-bit integer, such as "1,,2" or "1, x". Nothing here
                            // catches it, so one bad value stops the whole group partway through
                            // writing.
                            ilist = attr.Value.Split(',').Select(int.Parse).ToList();
                        }
                        if(attr.AttrType == AttributeType.IntegerRange)
                        {
                            // A range needs exactly two numbers per value. A count of two writes
                            // one range, and a larger even count writes a set of ranges. Any other
                            // count, including one or an odd count above two, writes nothing for
                            // this attribute.
                            if(ilist.Count == 2)
                            {
                                WriteRangeOfIntAttribute(attr.Name, ilist[0], ilist[1], bw);
                            }
                            if(ilist.Count > 2 && ilist.Count % 2 == 0)
                            {
                                Write1SetOfRangeOfIntAttribute(attr.Name, ilist, bw);
                            }
                        }
                        if(attr.AttrType == AttributeType.Resolution)
                        {
                            // A resolution needs three numbers: x, y and a units byte. The cast to
                            // byte keeps only the low 8 bits of the third number. A count that is
                            // not a multiple of three, or a set that Resolution.tryparse rejects,
                            // writes nothing.
                            if (ilist.Count == 3)
                            {
                                Resolution resolution = new Resolution(ilist[0], ilist[1], (byte)ilist[2]);
                                WriteResolutionAttribute(attr.Name, resolution, bw);
                            }
                            else if(ilist.Count > 3 && ilist.Count % 3 == 0)
                            {
                                List<Resolution> res;
                                if (Resolution.tryparse(ilist, out res))
                                {
                                    Write1SetOfResolutionAttribute(attr.Name, res, bw);
                                }
                            }
                        }
                        break;
                    case AttributeType.TextWithoutLanguage:
                    case AttributeType.NameWithoutLanguage:
                    case AttributeType.Keyword:
                    case AttributeType.Uri:
                    case AttributeType.MimeMediaType:
                        List<string> slist = new List<string>();
                        if (attr.Value != null && attr.Value.Length >= 0)
                        {
                            // The value is split on commas with no trimming. "a, b" yields "a" and
                            // " b", and the leading space goes onto the wire. An empty string
                            // yields one empty element. For keywords, WriteKeywordAttribute then
                            // drops that empty element.
                            slist = attr.Value.Split(',').ToList();
                        }
                        if(attr.AttrType == AttributeType.Keyword)
                        {
                            if(slist.Count > 1)
                            {
                                Write1SetOfKeywordAttribute(attr.Name, slist, bw);
                            }
                            else if(slist.Count == 1)
                            {
                                WriteKeywordAttribute(attr.Name, slist[0], bw);
                            }
                        }
                        if(attr.AttrType == AttributeType.MimeMediaType)
                        {
                            if (slist.Count > 1)
                            {
                                Write1SetOfMediaTypeAttribute(attr.Name, slist, bw);
                            }
                            else if (slist.Count == 1)
                            {
                                WriteMediaTypeAttribute(attr.Name, slist[0], bw);
                            }
                        }
                        if(attr.AttrType == AttributeType.NameWithoutLanguage)
                        {
                            if (slist.Count > 1)
                            {
                                Write1SetOfNameWithoutLanguageAttribute(attr.Name, slist, bw);
                            }
                            else if (slist.Count == 1)
                            {
                                WriteNameWithoutLanguageAttribute(attr.Name, slist[0], bw);
                            }
                        }
                        if(attr.AttrType == AttributeType.TextWithoutLanguage)
                        {
                            if (slist.Count > 1)
                            {
                                Write1SetOfTextWithoutLanguageAttribute(attr.Name, slist, bw);
                            }
                            else if (slist.Count == 1)
                            {
                                WriteTextWithoutLanguageAttribute(attr.Name, slist[0], bw);
                            }
                        }
                        break;
                    // Language-tagged text and name values are not echoed. Any attribute type not
                    // listed in this switch is also skipped silently, so the unsupported group can
                    // be shorter than the request's list.
                    case AttributeType.TextWithLanguage:
                    case AttributeType.NameWithLanguage:
                        break;

                }

            }
        }

        /// <summary>
        /// This returns the low 16 bits in big-endian order, for example 300 -&gt; {0x01, 0x2C}.
        /// Lengths above 65535 wrap silently, and 70000 would be written as 4464.
        /// </summary>
        private byte[] GetShort(int value)
        {
            byte a = (byte)((value >> 8) & 0xff);
            byte b = (byte)((value) & 0xff);
            return new byte[] { a, b };
        }

        /// <summary>
        /// This reads two big-endian bytes back into a short. {0x01, 0x2C} gives 300, and values
        /// from 0x8000 upward come out negative.
        /// </summary>
        private short GetShort(byte[] value)
        {
            return (short)((value[0] << 8) | value[1]);
        }
        /// <summary>
        /// This returns network byte order regardless of the machine's endianness, for example 1
        /// -&gt; {0,0,0,1}. BinaryWriter.Write(int) would write it little-endian instead.
        /// </summary>
        private byte[] GetInt(int value)
        {
            byte a = (byte)((value >> 24) & 0xff);
            byte b = (byte)((value >> 16) & 0xff);
            byte c = (byte)((value >> 8) & 0xff);
            byte d = (byte)((value) & 0xff);
            return new byte[] { a, b, c, d };
        }


        /// <summary>
        /// This writes a named collection with two integer members, the estimated color page count
        /// and the estimated mono page count, in that order.
        /// </summary>
        public void WriteEstimatePagesCollectionData(string name, int colorPageCount, int monoPageCount, BinaryWriter bw)
        {
           
            string tmpName = name;
            byte[] tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.BEGIN_COLLECTION);
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            bw.Write(GetShort(0));

            tmpName = "estimated-color-pages";
            tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.MemberAttrName);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            bw.Write((byte)AttributeType.Integer);
            bw.Write(GetShort(0));
            bw.Write(GetShort(4));
            bw.Write(GetInt(colorPageCount));

            tmpName = "estimated-mono-pages";
            tmpNameBuffer = UTF8Encoding.UTF8.GetBytes(tmpName);
            bw.Write((byte)AttributeType.MemberAttrName);
            bw.Write(GetShort(0));
            bw.Write(GetShort(tmpNameBuffer.Length));
            bw.Write(tmpNameBuffer);
            bw.Write((byte)AttributeType.Integer);
            bw.Write(GetShort(0));
            bw.Write(GetShort(4));
            bw.Write(GetInt(monoPageCount));

            bw.Write((byte)AttributeType.END_COLLECTION);
            // The two short zeros are written by BinaryWriter as 2 bytes each, so the close takes
            // the same 5 bytes as a tag followed by two zero lengths.
            bw.Write((short)0);
            bw.Write((short)0);
        }
    }
}
