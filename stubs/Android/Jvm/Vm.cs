// Stand-in for the Java VM behind JNI: references, classes, method and field ids, calls into Java objects and back into managed peers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Jvm
{
    sealed class JMember
    {
        public JMember(MemberInfo member, string name, string signature)
        {
            Member = member;
            Name = name;
            Signature = signature;
            Kinds = member is FieldInfo ? new char[0] : Vm.Kinds(signature);
        }

        public MemberInfo Member { get; }
        public string Name { get; }
        public string Signature { get; }
        public char[] Kinds { get; }
    }

    static class Vm
    {
        const BindingFlags Declared = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly object sync = new object();
        static readonly Dictionary<IntPtr, JObject> refs = new Dictionary<IntPtr, JObject>();
        static readonly Dictionary<IntPtr, JMember> ids = new Dictionary<IntPtr, JMember>();
        static readonly Dictionary<(JClass, string), IntPtr> members = new Dictionary<(JClass, string), IntPtr>();
        static readonly Dictionary<string, JClass> classes = new Dictionary<string, JClass>();
        static readonly Dictionary<Type, JClass> types = new Dictionary<Type, JClass>();
        static readonly Dictionary<(Type, string), Delegate> handlers = new Dictionary<(Type, string), Delegate>();
        static long lastHandle;

        static Vm()
        {
            var native = typeof(Vm).Assembly.GetTypes()
                .Where(t => t.Namespace != null && t.Namespace.StartsWith("Jvm") && t.IsDefined(typeof(RegisterAttribute), false)).ToList();
            foreach (var type in native)
                classes[JNIEnv.GetJniName(type)] = types[type] = new JClass(JNIEnv.GetJniName(type), type);
            foreach (var type in native)
            {
                types[type].Super = type.BaseType == null || type.BaseType == typeof(object) ? null : ClassOf(type.BaseType);
                types[type].Interfaces = type.GetInterfaces().Where(i => i.IsDefined(typeof(RegisterAttribute), false)).Select(ClassOf).ToArray();
            }
        }

        // The Java class of a managed type: a class of this VM when one has its Java name, else one made from the managed type
        // (an ACW, whose Java methods come from its nearest Java superclass and whose virtual calls reach the managed peer).
        internal static JClass ClassOf(Type type)
        {
            lock (sync)
            {
                if (types.TryGetValue(type, out var cls))
                    return cls;
                var name = JNIEnv.GetJniName(type);
                if (!classes.TryGetValue(name, out cls))
                {
                    var register = type.GetCustomAttribute<RegisterAttribute>(false);
                    classes[name] = cls = new JClass(name, null);
                    if (!type.IsInterface && (register == null || !register.DoNotGenerateAcw))
                        cls.ManagedType = type;
                    cls.Super = type.IsInterface ? null : ClassOf(type.BaseType);
                    cls.Interfaces = type.GetInterfaces().Where(i => i.IsDefined(typeof(RegisterAttribute), false)).Select(ClassOf).ToArray();
                }
                return types[type] = cls;
            }
        }

        internal static JClass FindClass(string name)
        {
            // JNI's FindClass returns NULL with a pending NoClassDefFoundError, but this stub
            // throws a .NET TypeLoadException. It also never loads a class by name: it knows only
            // classes registered at startup or reached through ClassOf.
            lock (sync)
                return classes.TryGetValue(name, out var cls) ? cls : throw new TypeLoadException("java.lang.NoClassDefFoundError: " + name);
        }

        internal static IntPtr NewRef(JObject obj)
        {
            if (obj == null)
                return IntPtr.Zero;
            lock (sync)
            {
                var handle = new IntPtr(++lastHandle);
                refs[handle] = obj;
                return handle;
            }
        }

        internal static JObject Deref(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (sync)
                return refs.TryGetValue(handle, out var obj) ? obj : throw new ArgumentException("Not a live JNI reference: " + handle);
        }

        internal static void DeleteRef(IntPtr handle)
        {
            lock (sync)
                refs.Remove(handle);
        }

        internal static IntPtr MemberId(JClass cls, string name, string signature, bool isStatic)
        {
            lock (sync)
            {
                var key = (cls, name + signature + (isStatic ? " static" : ""));
                if (members.TryGetValue(key, out var id))
                    return id;
                // JNI's GetMethodID and GetFieldID return NULL with a pending Java error, but this
                // stub throws MissingMemberException. It uses the NoSuchMethodError text for
                // fields too.
                var member = Find(cls, name, signature, isStatic)
                    ?? throw new MissingMemberException("java.lang.NoSuchMethodError: " + cls.Name + "." + name + signature);
                id = new IntPtr(++lastHandle);
                ids[id] = new JMember(member, name, signature);
                return members[key] = id;
            }
        }

        internal static JMember Member(IntPtr id)
        {
            lock (sync)
                return ids[id];
        }

        static MemberInfo Find(JClass cls, string name, string signature, bool isStatic)
        {
            MemberInfo found = null;
            if (cls.Type != null && !signature.StartsWith("("))
                found = cls.Type.GetField(name, Declared | BindingFlags.Static);
            else if (cls.Type != null)
            {
                var flags = Declared | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
                var kinds = Kinds(signature);
                var candidates = name == "<init>" ? cls.Type.GetConstructors(flags) : cls.Type.GetMethods(flags).Where(m => m.Name == name).ToArray<MethodBase>();
                found = candidates.FirstOrDefault(m => Matches(m.GetParameters(), kinds));
            }
            if (found == null && cls.Super != null)
                found = Find(cls.Super, name, signature, isStatic);
            return found ?? cls.Interfaces.Select(i => Find(i, name, signature, isStatic)).FirstOrDefault(m => m != null);
        }

        internal static char[] Kinds(string signature)
        {
            var kinds = new List<char>();
            for (int i = 1; signature[i] != ')'; i++)
            {
                var start = i;
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                kinds.Add(signature[start] == '[' ? 'L' : signature[start]);
            }
            return kinds.ToArray();
        }

        static bool Matches(ParameterInfo[] parameters, char[] kinds)
        {
            return parameters.Length == kinds.Length && parameters.Select((p, i) => kinds[i] switch
            {
                'D' => p.ParameterType == typeof(double),
                'I' => p.ParameterType == typeof(int),
                'J' => p.ParameterType == typeof(long),
                _ => !p.ParameterType.IsValueType,
            }).All(ok => ok);
        }

        internal static unsafe object[] Args(JMember member, JValue* args)
        {
            var values = new object[member.Kinds.Length];
            for (int i = 0; i < values.Length; i++)
                values[i] = member.Kinds[i] switch
                {
                    'D' => args[i].d,
                    'I' => args[i].i,
                    'J' => args[i].j,
                    _ => Deref(args[i].l),
                };
            return values;
        }

        internal static IntPtr Alloc(JClass cls)
        {
            var native = cls;
            while (native.Type == null)
                native = native.Super;
            var obj = (JObject)RuntimeHelpers.GetUninitializedObject(native.Type);
            obj.cls = cls;
            return NewRef(obj);
        }

        internal static JObject New(JClass cls)
        {
            var handle = Alloc(cls);
            var obj = Deref(handle);
            DeleteRef(handle);
            Invoke(obj, Member(MemberId(cls, "<init>", "()V", false)), new object[0], true);
            return obj;
        }

        internal static object Call(JObject target, string name, string signature, params object[] args)
        {
            return Invoke(target, Member(MemberId(target.Class, name, signature, false)), args, false);
        }

        // A virtual call on an object of a managed class goes to its peer through the connector of the managed method
        // registered for that Java method, as an ACW's native method would; any other call runs the Java body.
        internal static object Invoke(JObject target, JMember member, object[] args, bool nonvirtual)
        {
            if (!nonvirtual && target != null && target.Peer != null && target.Class.ManagedType != null)
            {
                var handler = Handler(target.Class.ManagedType, member.Name + member.Signature);
                if (handler != null)
                    return CallManaged(handler, target, member, args);
            }
            // For this VM's own classes, MethodBase.Invoke still dispatches virtually to C#
            // overrides even when nonvirtual is set. JNI's CallNonvirtual calls run the named
            // class's body instead.
            return ((MethodBase)member.Member).Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        static object CallManaged(Delegate handler, JObject target, JMember member, object[] args)
        {
            var values = new object[args.Length + 2];
            // An ACW's native method receives a real JNIEnv pointer, but this stub passes
            // IntPtr.Zero to the connector's delegate.
            values[0] = IntPtr.Zero;
            values[1] = NewRef(target);
            for (int i = 0; i < args.Length; i++)
                values[i + 2] = member.Kinds[i] == 'L' ? NewRef((JObject)args[i]) : args[i];
            try
            {
                return handler.Method.Invoke(handler.Target, BindingFlags.DoNotWrapExceptions, null, values, null);
            }
            finally
            {
                for (int i = 1; i < values.Length; i++)
                    if (values[i] is IntPtr local)
                        DeleteRef(local);
            }
        }

        static Delegate Handler(Type type, string method)
        {
            lock (sync)
            {
                if (!handlers.TryGetValue((type, method), out var handler))
                    handlers[(type, method)] = handler = FindHandler(type, method);
                return handler;
            }
        }

        static Delegate FindHandler(Type type, string method)
        {
            var chain = new List<Type>();
            for (var t = type; t != null; t = t.BaseType)
                chain.Add(t);
            foreach (var candidate in chain.Concat(type.GetInterfaces()).SelectMany(t => t.GetMethods(Declared | BindingFlags.Instance)))
            {
                var register = candidate.GetCustomAttribute<RegisterAttribute>(false);
                if (register == null || register.Name + register.Signature != method || string.IsNullOrEmpty(register.Connector))
                    continue;
                var parts = register.Connector.Split(':');
                var declaring = parts.Length == 1 ? candidate.DeclaringType
                    : candidate.DeclaringType.Assembly.GetType(parts[1].Split(',')[0].Trim().Replace('/', '+'), true);
                return (Delegate)declaring.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
            }
            return null;
        }
    }
}
