/*
 * Describes one user data entry: a name, a type tag and one slot for each kind of value (bool,
 * int, float, string, vector, colour), all present whatever the type tag says. Clone gives the
 * owning list independent copies. GetObjectData and the serialization constructor write and read
 * the same eight named keys.
 */
using System;
using System.Runtime.Serialization;
using Fenvarex.Math;
using Fenvarex.Util;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IDEParam
{
    [Serializable]
    public class UserDataElement : ISerializable
    {
        public UserDataElement()
        {
            // Every value slot starts at zero, empty or false. Name and the type tag are not set
            // here, so Name stays null unless a caller or another constructor assigns it.
            IntValue = 0;
            FloatValue = 0.0f;
            StringValue = "";
            VectorValue = new Vector3(0.0f, 0.0f, 0.0f);
            ColorValue = new ColorRGBA(0.0f, 0.0f, 0.0f, 0.0f);
            BoolValue = false;
        }

        public UserDataElement(string name, UserDataElementType type) : this()
        {
            this.Name = name;
            this.UserDataElementType = type;
        }

        public bool BoolValue { get; set; }
        public Fenvarex.Util.ColorRGBA ColorValue { get; set; }
        public Fenvarex.Math.Vector3 VectorValue { get; set; }
        public string StringValue { get; set; }
        public float FloatValue { get; set; }
        public int IntValue { get; set; }
        public UserDataElementType UserDataElementType { get; set; }
        public string Name { get; set; }

        public UserDataElement Clone()
        {
            UserDataElement result = new UserDataElement();
            result.BoolValue = this.BoolValue;
            result.IntValue = this.IntValue;
            result.FloatValue = this.FloatValue;
            result.ColorValue = this.ColorValue.clone();
            result.VectorValue = this.VectorValue.clone();
            // String.Clone returns the same instance, which is enough because strings are
            // immutable; the colour and vector are copied through their own clone methods.
            result.StringValue = (string)this.StringValue.Clone();
            result.UserDataElementType = this.UserDataElementType;
            result.Name = (string)this.Name.Clone();

            return result;
        }

        public UserDataElement(SerializationInfo info, StreamingContext context)
        {
            // Does not chain to the parameterless constructor, so every property comes from info,
            // and each key must match one written in GetObjectData.
            this.Name = (string)info.GetValue("name_", typeof(string));
            this.UserDataElementType = (UserDataElementType)info.GetValue("type_", typeof(UserDataElementType));
            this.IntValue = (int)info.GetValue("int_value_", typeof(int));
            this.FloatValue = (float)info.GetValue("float_value_", typeof(float));
            this.StringValue = (string)info.GetValue("string_value_", typeof(string));
            this.VectorValue = (Vector3)info.GetValue("vector_value_", typeof(Vector3));
            this.ColorValue = (ColorRGBA)info.GetValue("color_value_", typeof(ColorRGBA));
            this.BoolValue = (bool)info.GetValue("bool_value_", typeof(bool));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These key names are the stored format; renaming one here without renaming it in the
            // reading constructor makes GetValue throw for that key.
            info.AddValue("name_", this.Name, typeof(string));
            info.AddValue("type_", this.UserDataElementType, typeof(UserDataElementType));
            info.AddValue("int_value_", this.IntValue, typeof(int));
            info.AddValue("float_value_", this.FloatValue, typeof(float));
            info.AddValue("string_value_", this.StringValue, typeof(string));
            info.AddValue("vector_value_", this.VectorValue, typeof(Vector3));
            info.AddValue("color_value_", this.ColorValue, typeof(ColorRGBA));
            info.AddValue("bool_value_", this.BoolValue, typeof(bool));
        }
    }
}
