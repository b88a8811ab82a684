using System;
using System.ComponentModel.Design;

namespace EventBindingServices
{
    /// <summary>
    /// The event binding of the form designer: handler names are made, and their code shown, by the
    /// designer that writes the form's code (App.Designer.ManagementControl).
    /// </summary>
    internal partial class CustomEventBindingService
    {
        private readonly App.Designer.ManagementControl codeGenerator;

        public CustomEventBindingService(IServiceProvider provider, App.Designer.ManagementControl codeGenerator) : base(provider)
        {
            this.codeGenerator = codeGenerator;
        }
    }
}
