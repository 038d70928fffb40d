/*
 * Attaches field options to a property, any number per property, each as a code and a value with
 * an optional name; the option number is the code divided by 8, and Name turns that number into a
 * known option name or a fallback in parentheses.
 */
using System;

namespace ProtoBuffer.Serialization
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public class ProtoFieldOptionAttribute : Attribute
    {
        readonly string _name;
        readonly object _value;
        readonly int _code;

        public ProtoFieldOptionAttribute(int code, object value)
        {
            _code = code;
            _value = value;
        }

        public ProtoFieldOptionAttribute(int code, object value, string name)
        {
            _code = code;
            _value = value;
            _name = name;
        }

        public string Name
        {
            // Example: code 16 gives Number 2 and Name "packed"; code 56 gives Number 7, which is
            // not listed, so Name is "(x)" when the name given was x, else "(7)".
            get { return GetName(this.Number) ?? "(" + (_name ?? this.Number.ToString()) + ")"; }
        }

        public object Value
        {
            get { return _value; }
        }

        public int Code
        {
            get { return _code; }
        }

        public int Number
        {
            get { return _code / 8; }
        }

        static string GetName(int number)
        {
            switch (number)
            {
                case 1: return "ctype";
                case 2: return "packed";
                case 3: return "deprecated";
                case 9: return "experimental_map_key";
                case 5: return "lazy";
                case 10: return "weak";
                case 999: return "uninterpreted_option";
            }
            return null;
        }
    }
}
