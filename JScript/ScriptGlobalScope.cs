using Microsoft.JScript;
[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
public class ScriptGlobalScope: GlobalScope {
  public ScriptGlobalScope(GlobalScope e): base(e, e.engine) {
  }
  public object RegisterJScriptPackage() {this.engine.PushScriptObject(this);

    Package.JScriptPackage("JScript", this.engine);

    this.engine.PopScriptObject();

    return null;}
}
