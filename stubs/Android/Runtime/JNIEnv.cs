// Stand-in for Xamarin's Android.Runtime.JNIEnv (Mono.Android): JNI calls, answered by the stand-in JVM in Jvm/.
using System;
using System.Reflection;
using Jvm;

namespace Android.Runtime
{
    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname)
        {
            return Vm.NewRef(Vm.FindClass(classname));
        }

        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(className);
            return cachedJniClassHandle;
        }

        public static IntPtr FindClass(Type type)
        {
            return Vm.NewRef(Vm.ClassOf(type));
        }

        public static string GetJniName(Type type)
        {
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            if (register != null)
                return register.Name;
            if (type.Namespace == null)
                return type.FullName.Replace('+', '_');
            return type.Namespace.ToLowerInvariant().Replace('.', '/') + "/" + type.FullName.Substring(type.Namespace.Length + 1).Replace('+', '_');
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            return Vm.MemberId((JClass)Vm.Deref(kls), name, signature, false);
        }

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig)
        {
            return Vm.MemberId((JClass)Vm.Deref(jclass), name, sig, true);
        }

        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig)
        {
            return Vm.MemberId((JClass)Vm.Deref(jclass), name, sig, true);
        }

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID)
        {
            return Vm.NewRef((JObject)((FieldInfo)Vm.Member(jfieldID).Member).GetValue(null));
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            return Vm.Alloc((JClass)Vm.Deref(jclass));
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            return Vm.Alloc((JClass)Vm.Deref(jclass));
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            return Vm.Alloc(Vm.ClassOf(type));
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return Vm.Alloc(Vm.ClassOf(type));
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            Call(instance, constructorId, constructorParameters, true);
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            fixed (JValue* args = constructorParameters)
                Call(instance, constructorId, args, true);
        }

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
            Call(instance, Vm.MemberId(Vm.Deref(instance).Class, "<init>", jniCtorSignature, false), constructorParameters, true);
        }

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
            fixed (JValue* args = constructorParameters)
                FinishCreateInstance(instance, jniCtorSignature, args);
        }

        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return (double)Call(jobject, jmethod, parms, false);
        }

        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            fixed (JValue* args = parms)
                return (double)Call(jobject, jmethod, args, false);
        }

        /// <summary>
        /// JNI gives jclass as the class whose implementation runs, but here it is not read and
        /// jmethod alone picks the method.
        /// </summary>
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return (double)Call(jobject, jmethod, parms, true);
        }

        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            fixed (JValue* args = parms)
                return (double)Call(jobject, jmethod, args, true);
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            Call(jobject, jmethod, parms, false);
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            fixed (JValue* args = parms)
                Call(jobject, jmethod, args, false);
        }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            Call(jobject, jmethod, parms, true);
        }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            fixed (JValue* args = parms)
                Call(jobject, jmethod, args, true);
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            fixed (JValue* args = parms)
                return Vm.NewRef((JObject)Call(jobject, jmethod, args, false));
        }

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            // The class handle is not read here, and no object is passed, where JNI hands jclass
            // to the static call.
            return Vm.NewRef((JObject)Call(IntPtr.Zero, jmethod, parms, false));
        }

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            fixed (JValue* args = parms)
                return CallStaticObjectMethod(jclass, jmethod, args);
        }

        static object Call(IntPtr jobject, IntPtr jmethod, JValue* parms, bool nonvirtual)
        {
            var member = Vm.Member(jmethod);
            return Vm.Invoke(Vm.Deref(jobject), member, Vm.Args(member, parms), nonvirtual);
        }

        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : Vm.NewRef(new JString(text));
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = ((JString)Vm.Deref(value))?.Value;
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Vm.DeleteRef(value);
            return text;
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var items = ((JArray)Vm.Deref(array_ptr)).Items;
            var array = Array.CreateInstance(element_type, items.Length);
            for (int i = 0; i < items.Length; i++)
                array.SetValue(Java.Lang.Object.GetObject(Vm.NewRef(items[i]), JniHandleOwnership.TransferLocalRef, element_type), i);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Vm.DeleteRef(array_ptr);
            return array;
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            return Vm.NewRef(Vm.Deref(jobject).Class);
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            return Vm.Deref(obj).Class.IsAssignableTo((JClass)Vm.Deref(clazz));
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            return Vm.Deref(jobject).Class.getName().Value;
        }

        /// <summary>
        /// Global and local references are one kind of handle here, both made by Vm.NewRef and
        /// freed by Vm.DeleteRef. JNI keeps them apart and frees local ones when the native frame
        /// returns.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            return Vm.NewRef(Vm.Deref(jobject));
        }

        public static void DeleteGlobalRef(IntPtr jobject)
        {
            Vm.DeleteRef(jobject);
        }

        public static void DeleteLocalRef(IntPtr jobject)
        {
            Vm.DeleteRef(jobject);
        }
    }
}
