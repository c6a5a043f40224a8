/*
 * Holds a list of typed user data elements and hands it out only as copies. The public list
 * property clones every element on both read and write, so callers never hold references into the
 * stored list. For binary serialization, the list is written as XML into a memory stream, and the
 * serialization constructor reads that XML back through the same cloning setter.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Fenvarex.BM.Enums;
using System.Runtime.Serialization;
using System.Xml;
using System.IO;
using Fenvarex.Util;

namespace Fenvarex.BM.IDEParam
{
    [Serializable]
    public class UserData : ISerializable
    {
        unsafe private void* cppStringPointer;

        [XmlArray("UserDataElementArray"), XmlArrayItem("UserDataElement")]
        public List<UserDataElement> arrayEntity = new List<UserDataElement>();

        /// <summary>
        /// Stores the given pointer; the element list still starts empty.
        /// </summary>
        public unsafe UserData(void* pointer)
        {
            this.cppStringPointer = pointer;
        }

        public UserData() { }

        [XmlIgnore]
        public int ElementCount
        {
            // Goes through the cloning getter, so each read copies every element before counting.
            get { return UserDataElementArray.Count; }
            private set { }
        }

        public int AddElement(string name, UserDataElementType type)
        {
            UserDataElement na = new UserDataElement(name, type);
            this.arrayEntity.Add(na);
            // The new element is always appended, so its index is the old count: with two elements
            // already present, it returns 2.
            return this.arrayEntity.Count - 1; // return new element index
        }

        public void RemoveElement(int index)
        {
            // Later elements shift down by one, so indices that AddElement returned for elements
            // after this one no longer match.
            this.arrayEntity.RemoveAt(index);
        }

        [XmlIgnore]
        public List<UserDataElement> UserDataElementArray
        {
            get
            {
                List<UserDataElement> result = new List<UserDataElement>();
                foreach (UserDataElement ude_it in this.arrayEntity)
                {
                    result.Add(ude_it.Clone());
                }
                return result;
            }
            set
            {
                // The getter builds a separate list, so assigning this property its own getter
                // result or calling CopyFrom with this instance still copies correctly after the
                // clear.
                this.arrayEntity.Clear();
                foreach (UserDataElement ude_it in value)
                {
                    this.arrayEntity.Add(ude_it.Clone());
                }
            }
        }

        public UserData(SerializationInfo info, StreamingContext context)
        {
            MemoryStream ms = (MemoryStream)info.GetValue("UserDataElementArray", typeof(MemoryStream));
            XmlSerializer serializer = new XmlSerializer(arrayEntity.GetType());
            XmlReaderSettings settings = new XmlReaderSettings();
            // Document type definitions are skipped and no resolver is set, so no external
            // resources are fetched while reading.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(ms, settings))
            {
                this.UserDataElementArray = (List<UserDataElement>) serializer.Deserialize(reader);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            MemoryStream ms = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(arrayEntity.GetType());
            serializer.Serialize(ms, this.UserDataElementArray);
            // Rewound so a reader of this stream starts at the first byte of the XML.
            ms.Position = 0;
            info.AddValue("UserDataElementArray", ms, typeof(MemoryStream));
        }

        public void CopyFrom(UserData source)
        {
            this.UserDataElementArray = source.UserDataElementArray;
        }
    }
}
