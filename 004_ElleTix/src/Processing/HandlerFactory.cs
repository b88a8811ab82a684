/*
 * Turns an action request into a mapper instance: request 1 yields SpecialHandler, 2 yields
 * Text.Mapping.CharacterMapper, and any other value yields CharacterMapping.CharMapper.
 * Constructing the factory runs Initialize, which calls into Startup.StartupHelper, while
 * CreateHandler is static and needs no instance or prior setup.
 */
using System;

namespace Processing
{
    internal partial class HandlerFactory
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static InputMethod.MapperBase CreateHandler(ToggleStates.ActionRequest c)
        {
            InputMethod.MapperBase db =  default;
            InputMethod.MapperBase reVal =  default;
            ToggleStates.ActionRequest _c = c;

            // Any value other than 1 or 2, such as 0 or 7, falls to the default branch, so the
            // result is never null.
            switch (_c)
            {
                case ((ToggleStates.ActionRequest) 1):
                    db = new SpecialHandler();
                    break;
                case ((ToggleStates.ActionRequest) 2):
                    db = new Text.Mapping.CharacterMapper();
                    break;
                default:
                    db = new CharacterMapping.CharMapper();
                    break;
            }

    		reVal = db;
            return reVal;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HandlerFactory()
        {
            // Each new instance calls Initialize again, so the startup helper runs once per
            // construction.
            Initialize();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Boolean CanProceed() { return true; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Boolean IsBlocked() { return false; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            Startup.StartupHelper.BoeOhU7FKmS7A();
        }
    }
}
