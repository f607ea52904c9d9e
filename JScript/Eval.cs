using Microsoft.JScript;
using Microsoft.JScript.Vsa;
namespace JScript {
    using System;
    [Serializable]
    public class Eval : INeedEngine {
        static Eval() {
        }
        [NonSerialized]
        private VsaEngine vsaEngine;
        private void InitializeInstance() {
        }
        [JSFunctionAttribute(JSFunctionAttributeEnum.HasStackFrame)]
        public virtual string DoEval(string expr) {
            string rv = default;
            StackFrame.PushStackFrameForMethod(this, new JSLocalField[] { new JSLocalField("expr", typeof(String).TypeHandle, 0), new JSLocalField("return value", typeof(String).TypeHandle, 1) }, ((INeedEngine)this).GetEngine());
            try {
                object[] localVars = ((StackFrame)((INeedEngine)this).GetEngine().ScriptObjectStackTop()).localVars;
                localVars[0] = expr;
                localVars[1] = rv;
                string v1 = Microsoft.JScript.Convert.ToString(Microsoft.JScript.Eval.JScriptEvaluate(expr, ((INeedEngine)this).GetEngine()), true);
                object[] localVars1 = ((StackFrame)((INeedEngine)this).GetEngine().ScriptObjectStackTop()).localVars;
expr = Microsoft.JScript.Convert.ToString(localVars1[0], true);

rv = Microsoft.JScript.Convert.ToString(localVars1[1], true);
rv = v1;

object[] localVars2 = ((StackFrame)((INeedEngine)this).GetEngine().ScriptObjectStackTop()).localVars;
localVars2[0] = expr;
localVars2[1] = rv;

} finally {
((INeedEngine)this).GetEngine().PopScriptObject();
}
return rv;}
        public Eval() {this.InitializeInstance();}
        VsaEngine INeedEngine.GetEngine() {
            if (this.vsaEngine == null) {
                this.vsaEngine = VsaEngine.CreateEngineWithType(typeof(Eval).TypeHandle);
            }
            return this.vsaEngine;
        }
        void INeedEngine.SetEngine(VsaEngine e) {
            this.vsaEngine = e;
        }
    }
}
