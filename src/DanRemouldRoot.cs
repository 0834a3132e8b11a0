/*
 * Creates its context in Awake, so the context's bindings are mapped when this component wakes.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.context.api;
public class DanRemouldRoot :ContextView
{




        public DanRemouldRoot()
            : base()
        {

        }


        private void Awake()
        {
            this.context = new DanRemouldContext(this);
        }
        
}
