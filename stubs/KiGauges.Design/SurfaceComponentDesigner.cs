// Stand-in for the KiGauges.Design vendor designer (not available). It is only named in
// [Designer(typeof(...))] attributes and matters at design time; at run time it does nothing.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace KiGauges.Design
{
    public class SurfaceComponentDesigner : IDesigner
    {
        private IComponent composant;

        public IComponent Component { get { return composant; } }

        public DesignerVerbCollection Verbs { get { return new DesignerVerbCollection(); } }

        public void Initialize(IComponent component) { composant = component; }

        public void DoDefaultAction() { }

        public void Dispose() { }
    }
}
