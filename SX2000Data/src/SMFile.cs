using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;

namespace SX2000Data
{
    /// <summary>
    /// The setting file (.smd): the whole SX2000SM as a binary image of every field of its
    /// object tree, so each part (basic, units, surveillance, patterns, events) comes back as it
    /// was saved, with shared objects (an RM in its AI unit and in the RM list) shared again.
    /// Layout: "SX2000SM", version (int), the tree, then the 32-bit sum of all bytes before it.
    /// </summary>
    public static class SMFile
    {
        private const string MAGIC = "SX2000SM";
        private const int VERSION = 1;

        // 値の種類
        private const byte TAG_NULL = 0;
        private const byte TAG_REF = 1;     // 既出のオブジェクト(番号)
        private const byte TAG_NEW = 2;     // 型と中身

        /// <summary>
        /// Writes sm to file.
        /// </summary>
        public static void Save(SX2000SM sm, string file)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8);
            // The magic is written as raw bytes with no length prefix, so Load can compare the
            // first eight bytes of the file directly.
            w.Write(Encoding.ASCII.GetBytes(MAGIC));
            w.Write(VERSION);
            new Writer(w).Value(typeof(SX2000SM), sm);
            // GetBuffer can be longer than the data written, so only the first ms.Length bytes are
            // summed: the magic, the version and the tree. The sum is appended after them and does
            // not cover itself.
            w.Write(GetSum(ms.GetBuffer(), (int)ms.Length));
            // Unlike GetBuffer, ToArray returns exactly Length bytes.
            File.WriteAllBytes(file, ms.ToArray());
        }

        /// <summary>
        /// Reads a file written by Save. A damaged file (wrong header or sum, or a tree that does
        /// not parse) throws InvalidDataException (or the reader's own exception).
        /// </summary>
        public static SX2000SM Load(string file)
        {
            byte[] data = File.ReadAllBytes(file);
            // The last four bytes are the sum, and n is the length of everything it covers.
            int n = data.Length - 4;
            // The length test comes first. A file shorter than magic, version and sum (16 bytes)
            // is refused before the string and sum reads index into it.
            if (n < MAGIC.Length + 4 || Encoding.ASCII.GetString(data, 0, MAGIC.Length) != MAGIC
                || BitConverter.ToUInt32(data, n) != GetSum(data, n))
            {
                throw new InvalidDataException(file);
            }
            // The stream ends before the sum, so the tree cannot read into it, and Position can be
            // compared with n below.
            BinaryReader r = new BinaryReader(new MemoryStream(data, 0, n), Encoding.UTF8);
            r.ReadBytes(MAGIC.Length);
            if (r.ReadInt32() != VERSION)
            {
                throw new InvalidDataException(file);
            }
            SX2000SM sm = new Reader(r).Value(typeof(SX2000SM)) as SX2000SM;
            // A null result means the root was written as TAG_NULL. A Position short of n means
            // bytes after the tree that nothing read.
            if (sm == null || r.BaseStream.Position != n)
            {
                throw new InvalidDataException(file);
            }
            // The flags of the saved tree are not the state of the file just read.
            sm.Editing = false;
            sm.InvalidValue = false;
            return sm;
        }

        /// <summary>
        /// The 32-bit sum of the first count bytes (the .smd's own sum, and the .sum file's value).
        /// </summary>
        public static uint GetSum(byte[] data, int count)
        {
            // In the default unchecked context the sum wraps modulo 2^32. Bytes FF and 01 give
            // 0x100.
            uint sum = 0;
            for (int i = 0; i < count; i++)
            {
                sum += data[i];
            }
            return sum;
        }

        // ----------------------------------------------------------
        //  内部処理
        // ----------------------------------------------------------
        // Numbers, enums and strings are written bare where the slot's type says which they are.
        private static bool IsPlain(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string);
        }

        // All instance fields, the base class's first.
        private static List<FieldInfo> Fields(Type t)
        {
            List<FieldInfo> list = new List<FieldInfo>();
            // Each base class's fields are inserted ahead of the derived class's. DeclaredOnly
            // takes each field once, including a base class's private ones. Writer and Reader both
            // walk this list, so the field order in the file is the order returned here.
            for (; t != null && t != typeof(object); t = t.BaseType)
            {
                list.InsertRange(0, t.GetFields(BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            }
            return list;
        }

        // Steps idx to the next element of a (multi-dimensional) array, last index fastest.
        private static void Next(int[] idx, int[] lengths)
        {
            // This works like an odometer: with lengths {2,3}, idx {0,2} becomes {1,0}. After the
            // last element idx wraps back to all zeros.
            for (int d = idx.Length - 1; d >= 0 && ++idx[d] == lengths[d]; d--)
            {
                idx[d] = 0;
            }
        }

        /// <summary>
        /// Objects are matched by identity, so two distinct objects that compare equal keep
        /// separate numbers and are not merged.
        /// </summary>
        private class RefComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        private class Writer
        {
            private BinaryWriter w;
            /// <summary>
            /// An object's number is the order of its first write, starting at 0. Reader.m_Objects
            /// fills in the same order, and TAG_REF depends on that.
            /// </summary>
            private Dictionary<object, int> m_Objects = new Dictionary<object, int>(new RefComparer());
            private Dictionary<Type, int> m_Types = new Dictionary<Type, int>();

            public Writer(BinaryWriter writer) { w = writer; }

            public void Value(Type type, object v)
            {
                // A plain slot type needs no tag, because the reader knows from the slot what to
                // read.
                if (IsPlain(type))
                {
                    Plain(type, v);
                    return;
                }
                // A unit that the diagram's Delete disabled (RM, CI, CO) is written as no unit.
                if (v == null || (v is RMSeries || v is SX2000CI || v is SX2000CO) && !((IUnitData)v).Enabled)
                {
                    // This check runs before the lookup below, so a disabled unit never gets a
                    // number. Every slot that holds it, the RM list included, reads back as null.
                    w.Write(TAG_NULL);
                    return;
                }
                int id;
                if (m_Objects.TryGetValue(v, out id))
                {
                    w.Write(TAG_REF);
                    w.Write(id);
                    return;
                }
                Type t = v.GetType();
                w.Write(TAG_NEW);
                WriteType(t);
                // The runtime type can be plain when the slot is not, such as a boxed number or
                // enum in an object field. It is written after its type and gets no number, as in
                // Reader.
                if (IsPlain(t))
                {
                    Plain(t, v);
                    return;
                }
                // An object is registered before its fields or elements are written, so a
                // reference back to it from inside becomes a TAG_REF. Boxed value types are not
                // registered, since each box is a new identity. Reader registers at the same
                // points.
                if (!t.IsValueType)
                {
                    m_Objects.Add(v, m_Objects.Count);
                }
                if (t.IsArray)
                {
                    Array a = (Array)v;
                    int[] lengths = new int[a.Rank];
                    for (int d = 0; d < a.Rank; d++)
                    {
                        lengths[d] = a.GetLength(d);
                        w.Write(lengths[d]);
                    }
                    int[] idx = new int[a.Rank];
                    // Elements go out in row-major order, last index fastest, and Reader fills
                    // them the same way.
                    for (int n = 0; n < a.Length; n++, Next(idx, lengths))
                    {
                        Value(t.GetElementType(), a.GetValue(idx));
                    }
                    return;
                }
                foreach (FieldInfo f in Fields(t))
                {
                    Value(f.FieldType, f.GetValue(v));
                }
            }

            // A type is written by name once, then by its number.
            private void WriteType(Type t)
            {
                int no;
                if (m_Types.TryGetValue(t, out no))
                {
                    w.Write(no);
                    return;
                }
                // A new type carries its number ahead of the name. Reader requires that number to
                // be the next one it has not seen.
                w.Write(m_Types.Count);
                w.Write(t.FullName);
                m_Types.Add(t, m_Types.Count);
            }

            private void Plain(Type t, object v)
            {
                if (t == typeof(string))
                {
                    // The flag ahead of the text tells null from an empty string.
                    w.Write(v != null);
                    if (v != null) w.Write((string)v);
                    return;
                }
                // An enum's type code is that of its underlying type, so an enum is written as
                // that integer.
                switch (Type.GetTypeCode(t))
                {
                case TypeCode.Boolean: w.Write(Convert.ToBoolean(v)); break;
                case TypeCode.Char: w.Write(Convert.ToChar(v)); break;
                case TypeCode.SByte: w.Write(Convert.ToSByte(v)); break;
                case TypeCode.Byte: w.Write(Convert.ToByte(v)); break;
                case TypeCode.Int16: w.Write(Convert.ToInt16(v)); break;
                case TypeCode.UInt16: w.Write(Convert.ToUInt16(v)); break;
                case TypeCode.Int32: w.Write(Convert.ToInt32(v)); break;
                case TypeCode.UInt32: w.Write(Convert.ToUInt32(v)); break;
                case TypeCode.Int64: w.Write(Convert.ToInt64(v)); break;
                case TypeCode.UInt64: w.Write(Convert.ToUInt64(v)); break;
                case TypeCode.Single: w.Write(Convert.ToSingle(v)); break;
                case TypeCode.Double: w.Write(Convert.ToDouble(v)); break;
                default: throw new NotSupportedException(t.FullName);
                }
            }
        }

        private class Reader
        {
            private BinaryReader r;
            private List<object> m_Objects = new List<object>();
            private List<Type> m_Types = new List<Type>();

            public Reader(BinaryReader reader) { r = reader; }

            public object Value(Type type)
            {
                if (IsPlain(type))
                {
                    return Plain(type);
                }
                byte tag = r.ReadByte();
                if (tag == TAG_NULL)
                {
                    return null;
                }
                if (tag == TAG_REF)
                {
                    // An unknown number throws from the list, which is the reader's own exception.
                    return m_Objects[r.ReadInt32()];
                }
                if (tag != TAG_NEW)
                {
                    throw new InvalidDataException();
                }
                Type t = ReadType();
                // The stored type must fit the slot, so SetValue below gets a value of the field's
                // or element's type, and the root must be an SX2000SM.
                if (!type.IsAssignableFrom(t))
                {
                    throw new InvalidDataException(t.FullName);
                }
                if (IsPlain(t))
                {
                    return Plain(t);
                }
                if (t.IsArray)
                {
                    int[] lengths = new int[t.GetArrayRank()];
                    for (int d = 0; d < lengths.Length; d++)
                    {
                        lengths[d] = r.ReadInt32();
                    }
                    Array a = Array.CreateInstance(t.GetElementType(), lengths);
                    // The array is registered before its elements are read, just as the Writer
                    // numbered it before writing them.
                    m_Objects.Add(a);
                    int[] idx = new int[lengths.Length];
                    for (int n = 0; n < a.Length; n++, Next(idx, lengths))
                    {
                        a.SetValue(Value(t.GetElementType()), idx);
                    }
                    return a;
                }
                // No constructor runs here, so defaults such as SX2000AI's SetDefault overwrite
                // nothing. Every field is then set from the file.
                object o = FormatterServices.GetUninitializedObject(t);
                if (!t.IsValueType)
                {
                    m_Objects.Add(o);
                }
                foreach (FieldInfo f in Fields(t))
                {
                    f.SetValue(o, Value(f.FieldType));
                }
                return o;
            }

            // Only the types of this part and of mscorlib are looked up.
            private Type ReadType()
            {
                int no = r.ReadInt32();
                if (no < m_Types.Count)
                {
                    return m_Types[no];
                }
                string name = r.ReadString();
                // A name found in neither this assembly nor mscorlib leaves t null and throws
                // below.
                Type t = typeof(SX2000SM).Assembly.GetType(name) ?? typeof(object).Assembly.GetType(name);
                // A name is present only for a type not seen yet, and its number must be exactly
                // the next one.
                if (no != m_Types.Count || t == null)
                {
                    throw new InvalidDataException(name);
                }
                m_Types.Add(t);
                return t;
            }

            private object Plain(Type t)
            {
                if (t == typeof(string))
                {
                    return r.ReadBoolean() ? r.ReadString() : null;
                }
                object v;
                switch (Type.GetTypeCode(t))
                {
                case TypeCode.Boolean: v = r.ReadBoolean(); break;
                case TypeCode.Char: v = r.ReadChar(); break;
                case TypeCode.SByte: v = r.ReadSByte(); break;
                case TypeCode.Byte: v = r.ReadByte(); break;
                case TypeCode.Int16: v = r.ReadInt16(); break;
                case TypeCode.UInt16: v = r.ReadUInt16(); break;
                case TypeCode.Int32: v = r.ReadInt32(); break;
                case TypeCode.UInt32: v = r.ReadUInt32(); break;
                case TypeCode.Int64: v = r.ReadInt64(); break;
                case TypeCode.UInt64: v = r.ReadUInt64(); break;
                case TypeCode.Single: v = r.ReadSingle(); break;
                case TypeCode.Double: v = r.ReadDouble(); break;
                default: throw new NotSupportedException(t.FullName);
                }
                // An enum comes back as its underlying integer and is turned back into the enum
                // here.
                return t.IsEnum ? Enum.ToObject(t, v) : v;
            }
        }
    }
}
