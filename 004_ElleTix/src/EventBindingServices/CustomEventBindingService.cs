/*
 * Supplies the designer's event-binding service. Names for new handlers and showing a handler's
 * code are both passed to the codeGenerator field. The list of methods offered as compatible with
 * an event is built from the event descriptor alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;

namespace EventBindingServices
{
	internal partial class CustomEventBindingService : EventBindingService
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override string CreateUniqueMethodName(IComponent component, EventDescriptor e)
		{
			// The generator decides what counts as unique; this service keeps no record of the
			// names it hands out.
			return this.codeGenerator.CreateUniqueMethodName(component, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override ICollection GetCompatibleMethods(EventDescriptor c)
		{
			List<object> list;
			ICollection result;
			// The result always has exactly one entry, the event's display name. For an event
			// whose DisplayName is Click, the list offered is just Click.
			list = new List<object>();
			list.Add(c.DisplayName);
			result = list;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ShowCode(IComponent component, EventDescriptor e, string methodName)
		{
			return this.codeGenerator.ShowCode(component, e, methodName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ShowCode(int lineNumber)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ShowCode()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
