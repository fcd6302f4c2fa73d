// Stand-in for the JVM's java.lang classes (Object, Class, String, Integer, Enum, arrays) that the stand-in JNIEnv hands out references to.
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Jvm
{
    /// <summary>
    /// java.lang.Object also has equals, hashCode and getClass, but this stub has only toString, so
    /// JNI lookups of the others fail here.
    /// </summary>
    [Register("java/lang/Object")]
    class JObject
    {
        internal JClass cls;
        internal Java.Lang.Object Peer;

        public JClass Class => cls ?? Vm.ClassOf(GetType());

        public JObject()
        {
        }

        public virtual JString toString()
        {
            return new JString(Class.getName() + "@" + RuntimeHelpers.GetHashCode(this).ToString("x"));
        }
    }

    [Register("java/lang/Class")]
    sealed class JClass : JObject
    {
        public JClass(string name, Type type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }
        public Type Type { get; }
        public Type ManagedType { get; set; }
        public JClass Super { get; set; }
        public JClass[] Interfaces { get; set; } = new JClass[0];

        public bool IsAssignableTo(JClass other)
        {
            return other == this || (Super != null && Super.IsAssignableTo(other)) || Interfaces.Any(i => i.IsAssignableTo(other));
        }

        public JString getName()
        {
            return new JString(Name.Replace('/', '.'));
        }

        public override JString toString()
        {
            return new JString((Type != null && Type.IsInterface ? "interface " : "class ") + getName().Value);
        }
    }

    [Register("java/lang/String")]
    sealed class JString : JObject
    {
        public JString(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public override JString toString()
        {
            return this;
        }

        public override string ToString()
        {
            return Value;
        }
    }

    [Register("java/lang/Integer")]
    sealed class JInteger : JObject
    {
        readonly int value;

        public JInteger(int value)
        {
            this.value = value;
        }

        public override JString toString()
        {
            return new JString(value.ToString());
        }
    }

    /// <summary>
    /// java.lang.Enum has name() and ordinal(), but this stub has neither as a method, so JNI calls
    /// to them are not found.
    /// </summary>
    [Register("java/lang/Enum")]
    class JEnum : JObject
    {
        protected JEnum(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override JString toString()
        {
            return new JString(Name);
        }
    }

    [Register("java/lang/Runnable")]
    interface IRunnable
    {
        void run();
    }

    [Register("[Ljava/lang/Object;")]
    sealed class JArray : JObject
    {
        public JArray(JObject[] items)
        {
            Items = items;
        }

        public JObject[] Items { get; }
    }
}
