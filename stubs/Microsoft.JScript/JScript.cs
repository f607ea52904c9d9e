// Stand-in for the Microsoft.JScript runtime (not in Mono): the members that JScript calls.
// Eval.JScriptEvaluate hands the source to Jint; the engine keeps the script object stack that the
// compiled code pushes its stack frames on.
using System;
using System.Collections.Generic;
using Jint.Native;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript.Vsa
{
    public class VsaEngine
    {
        private readonly Stack<object> scriptObjects = new Stack<object>();
        internal readonly Jint.Engine Jint = new Jint.Engine();

        public static VsaEngine CreateEngineWithType(RuntimeTypeHandle callingTypeHandle) => new VsaEngine();
        public object ScriptObjectStackTop() => scriptObjects.Peek();
        public void PushScriptObject(object obj) => scriptObjects.Push(obj);
        public object PopScriptObject() => scriptObjects.Pop();
    }
}

namespace Microsoft.JScript
{
    public interface INeedEngine
    {
        VsaEngine GetEngine();
        void SetEngine(VsaEngine engine);
    }

    [Flags]
    public enum JSFunctionAttributeEnum { None = 0, HasArguments = 1, HasThisObject = 2, IsNested = 4, HasStackFrame = 8 }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public class JSFunctionAttribute : Attribute
    {
        public JSFunctionAttribute(JSFunctionAttributeEnum value) { }
    }

    public class JSLocalField
    {
        public readonly string Name;
        public readonly int Slot;
        public JSLocalField(string name, RuntimeTypeHandle handle, int slotNumber) { Name = name; Slot = slotNumber; }
    }

    public class StackFrame
    {
        public object[] localVars;

        public static void PushStackFrameForMethod(object thisObj, JSLocalField[] fields, VsaEngine engine)
        {
            engine.PushScriptObject(new StackFrame { localVars = new object[fields.Length] });
        }
    }

    public class GlobalScope
    {
        public VsaEngine engine;
        public GlobalScope(GlobalScope parent, VsaEngine engine) { this.engine = engine; }
    }

    public static class Package
    {
        public static void JScriptPackage(string rootName, VsaEngine engine) { }
    }

    public class Eval
    {
        public static object JScriptEvaluate(object source, VsaEngine engine) => engine.Jint.Evaluate(Convert.ToString(source, true));
    }

    public static class Convert
    {
        public static string ToString(object value, bool explicitOK)
        {
            return value is JsValue js ? Jint.Runtime.TypeConverter.ToString(js) : value?.ToString();
        }
    }
}
