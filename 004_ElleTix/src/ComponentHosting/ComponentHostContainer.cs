/*
 * Hosts components in a container whose service lookups fall back to an outside provider. Each
 * site this container creates is a ComponentSite that reports run-time mode and sends every
 * service request back through the container. A sited component therefore sees the container's own
 * services first and then the outer provider's. CreateSiteFor makes such a site under a fixed
 * name.
 */
namespace ComponentHosting
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    internal class ComponentHostContainer : Container
    {
        /// <summary>
        /// Fallback provider. It must be non-null whenever a request misses the base container,
        /// since GetService calls it without a check.
        /// </summary>
        private IServiceProvider serviceProvider;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentHostContainer(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override object GetService(Type serviceType)
        {
            // The base container answers first, and only a null result reaches the outer provider.
            // A service that both can supply comes from the base.
            object result = base.GetService(serviceType);
            if (result == null)
            {
                return serviceProvider.GetService(serviceType);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ISite CreateSiteFor(IComponent component)
        {
            // Every site made this way has the same fixed name, which the site's Name setter can
            // change later.
            return CreateSite(component, "UNKNOWN_SITE");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ISite CreateSite(IComponent component, string name)
        {
            base.CreateSite(component, name);
            return new ComponentSite(component, this, name);
        }

        private class ComponentSite : ISite, IServiceProvider
        {
            private string name = "";

            private IComponent component;

            private ComponentHostContainer container;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ComponentSite(IComponent component, ComponentHostContainer container, string name)
            {
                this.component = component;
                this.container = container;
                this.name = name;
            }

            public IComponent Component
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return component;
                }
            }

            public IContainer Container
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return container;
                }
            }

            public bool DesignMode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Sited components always report run-time mode, never design mode.
                    return false;
                }
            }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return name;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    name = value;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public object GetService(Type serviceType)
            {
                // Going through the container's override gives the site the same two-step lookup
                // as the container itself.
                return container.GetService(serviceType);
            }
        }
    }
}
