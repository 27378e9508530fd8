/*
 * Bundles a module name, a tab, a sub-tab and an untyped data object, all set by the constructor
 * and left publicly writable.
 */
namespace AssemblyCSharp
{
    public class ModuleParam
    {
        public string moduleName;
        public int tab;
        public int subTab;
        public object data;

        public ModuleParam(string moduleName, int tab, int subTab, object data)
        {
            this.moduleName = moduleName;
            this.tab = tab;
            this.subTab = subTab;
            this.data = data;
        }
    }
}
