// Stand-in for SecureBlackbox (not available here): an ASN.1 tree read with BouncyCastle. A
// loaded tag is a container whose fields are the top-level objects of the data.
using System.Collections.Generic;
using System.IO;
using Org.BouncyCastle.Asn1;
using SBPKCS7;

namespace SBASN1Tree
{
    public class TElASN1CustomTag
    {
        internal static TElASN1CustomTag Create(Asn1Object value)
        {
            Asn1Encodable[] elements = value is Asn1Sequence ? ((Asn1Sequence)value).ToArray()
                : value is Asn1Set ? ((Asn1Set)value).ToArray() : null;
            if (elements == null)
                return new TElASN1SimpleTag(value);
            TElASN1ConstrainedTag tag = new TElASN1ConstrainedTag();
            foreach (Asn1Encodable element in elements)
                tag.fields.Add(Create(element.ToAsn1Object()));
            return tag;
        }
    }

    public class TElASN1ConstrainedTag : TElASN1CustomTag
    {
        internal readonly List<TElASN1CustomTag> fields = new List<TElASN1CustomTag>();

        /// <summary>
        /// Reads size bytes of DER data; false when they are not valid ASN.1.
        /// </summary>
        public bool LoadFromStream(Stream stream, long size)
        {
            fields.Clear();
            try
            {
                using (Asn1InputStream input = new Asn1InputStream(SignedDataHelper.Read(stream, size)))
                {
                    Asn1Object value;
                    while ((value = input.ReadObject()) != null)
                        fields.Add(Create(value));
                }
            }
            catch (IOException)
            {
                return false;
            }
            return fields.Count > 0;
        }

        public TElASN1CustomTag GetField(int index)
        {
            return fields[index];
        }
    }

    public class TElASN1SimpleTag : TElASN1CustomTag
    {
        readonly byte[] content;

        internal TElASN1SimpleTag(Asn1Object value)
        {
            // The DER encoding less its tag and length octets.
            byte[] encoded = value.GetDerEncoded();
            int pos = 1;
            if ((encoded[0] & 0x1F) == 0x1F)
                while ((encoded[pos++] & 0x80) != 0) { }
            int length = encoded[pos++];
            if ((length & 0x80) != 0)
                pos += length & 0x7F;
            content = new byte[encoded.Length - pos];
            System.Array.Copy(encoded, pos, content, 0, content.Length);
        }

        public byte[] Content
        {
            get { return content; }
        }
    }
}
