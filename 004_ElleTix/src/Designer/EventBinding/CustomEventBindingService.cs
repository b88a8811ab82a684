/*
 * Customizes designer event binding by sending handler-name creation and code display to the
 * ManagementControl held in O1INMQAvNw, while the list of compatible methods is built locally.
 * Each override calls a static helper, which casts its object arguments back to their real types
 * before making the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using App.Designer;

namespace Designer.EventBinding
{
	internal partial class CustomEventBindingService : EventBindingService
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override string CreateUniqueMethodName(IComponent c, EventDescriptor e)
		{
			// The string that BuildHandlerDeclaration returns becomes the method name the designer
			// uses for the new handler.
			return (string)ForwardCreateUniqueMethodName(O1INMQAvNw, c, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override ICollection GetCompatibleMethods(EventDescriptor c)
		{
			// The list always holds exactly one entry, the event's display name: for an event
			// shown as Click, the list is just Click.
			List<object> list = new List<object>();
			list.Add(GetDisplayName(c));
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ShowCode(IComponent c, EventDescriptor e, string g)
		{
			return ForwardShowCode(O1INMQAvNw, c, e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ShowCode(int c)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ShowCode()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ForwardCreateUniqueMethodName(object c, object e, object g)
		{
			return ((ManagementControl)c).BuildHandlerDeclaration((IComponent)e, (EventDescriptor)g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDisplayName(object c)
		{
			return ((MemberDescriptor)c).DisplayName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ForwardShowCode(object c, object e, object g, object i)
		{
			return ((ManagementControl)c).IsHandlerPresent((IComponent)e, (EventDescriptor)g, (string)i);
		}
	}
}
