// Stand-in for DevExpress.Utils.Behaviors (not served here): BehaviorManager keeps the behaviours attached to
// each target (a grid view, a control) so that code can find them again.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Utils.Behaviors
{
    public abstract class Behavior
    {
        public object Target { get; internal set; }

        protected internal virtual void OnAttached()
        {
        }
    }

    public class BehaviorManager : Component, ISupportInitialize
    {
        private readonly Dictionary<object, List<Behavior>> behaviors = new Dictionary<object, List<Behavior>>();

        public BehaviorManager()
        {
        }

        public BehaviorManager(IContainer container)
        {
            container?.Add(this);
        }

        public void SetBehaviors(object target, Behavior[] items)
        {
            var list = new List<Behavior>(items ?? new Behavior[0]);
            behaviors[target] = list;
            foreach (var b in list)
            {
                b.Target = target;
                b.OnAttached();
            }
        }

        public T GetBehavior<T>(object target) where T : Behavior
        {
            List<Behavior> list;
            if (target != null && behaviors.TryGetValue(target, out list))
            {
                foreach (var b in list)
                {
                    var t = b as T;
                    if (t != null)
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        public IEnumerable<Behavior> GetBehaviors(object target)
        {
            List<Behavior> list;
            return target != null && behaviors.TryGetValue(target, out list) ? list : (IEnumerable<Behavior>)new Behavior[0];
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
