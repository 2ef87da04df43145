/*
 * Relays one named event from every control in a tree to a single subscriber list, gathering the
 * chart items that fired it. Create looks the event up by name and emits a runtime subclass whose
 * constructor binds a delegate of that event's handler type to a method that forwards to Relay. It
 * then hooks that delegate on the root and on every descendant, and listens for ControlAdded and
 * ControlRemoved so new and removed subtrees stay in step. Relay calls any On<name>Broadcast
 * method on each ancestor up to the root, then raises EventBroadcast with the gathered items.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;

namespace ZenviZo.Hierarchy;

public abstract class EventBroadcastProvider : IDisposable
{
	private event ChartEventHandler EventBroadcast;

	private Control rootControl;

	private string eventName = string.Empty;

	/// <summary>
	/// Holds the senders gathered for the current broadcast. It is null between broadcasts, which
	/// is how the root firing alone is told apart from the root firing mid-walk.
	/// </summary>
	private List<Control> broadcastList;

	/// <summary>
	/// True while Relay walks the parent chain. An item that fires during the walk is only added to
	/// broadcastList, so it joins the outer broadcast instead of starting its own.
	/// </summary>
	private bool inBroadcast;

	private ControlEventHandler controlAddedHandler;

	private ControlEventHandler controlRemovedHandler;

	private Delegate relayDelegate;

	protected abstract Delegate RelayDelegate { get; }

	protected EventBroadcastProvider()
	{
	}

	internal string GetEventName()
	{
		return eventName;
	}

	internal Control GetRootControl()
	{
		return rootControl;
	}

	protected void Relay(object sender, EventArgs ea)
	{
		// Only a sender whose runtime type is exactly ChartItem passes; a subclass of ChartItem is
		// ignored, and so is any item whose HierarchySubChartingMode is not 0.
		if (sender.GetType() != typeof(ChartItem))
		{
			return;
		}
		ChartItem chartItem = (ChartItem)sender;
		if (chartItem.HierarchySubChartingMode != 0)
		{
			return;
		}
		// The root never starts a broadcast; it is only added when a walk started by a descendant
		// is in progress.
		if (object.ReferenceEquals(sender, rootControl))
		{
			if (broadcastList != null)
			{
				broadcastList.Add((Control)sender);
			}
			return;
		}
		if (broadcastList == null)
		{
			broadcastList = new List<Control>();
		}
		broadcastList.Add((Control)sender);
		if (inBroadcast)
		{
			return;
		}
		// Example: for the event name Click the method sought is OnClickBroadcast. If item C sits
		// in B under root A, B's method and then A's are invoked with the original args, the loop
		// stops at A, and subscribers get a ControlList holding C. The walk also ends at a control
		// with no parent.
		string name = $"On{eventName}Broadcast";
		inBroadcast = true;
		for (Control control = ((Control)sender).Parent; control != null; control = control.Parent)
		{
			MethodInfo method = control.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
			if (method != null)
			{
				method.Invoke(control, new object[1] { ea });
			}
			if (object.ReferenceEquals(control, rootControl))
			{
				break;
			}
		}
		inBroadcast = false;
		RaiseBroadcast(new ControlList(broadcastList.ToArray()));
		broadcastList = null;
	}

	internal static EventBroadcastProvider Create(Control target, string name)
	{
		// The name must be a public event on the target's runtime type, and RecurseSetEventHandler
		// later needs the same event on each descendant's type.
		EventInfo eventInfo = target.GetType().GetEvent(name);
		EventBroadcastProvider eventBroadcastProvider = BroadcastEvent(eventInfo);
		eventBroadcastProvider.InitializeBroadcastEvent(target, name);
		return eventBroadcastProvider;
	}

	private static EventBroadcastProvider BroadcastEvent(EventInfo eventInfoTarget)
	{
		EventBroadcastProvider eventBroadcastProvider = null;
		string name = eventInfoTarget.Name;
		string text = name + "_Broadcast";
		AssemblyName name2 = new AssemblyName
		{
			Name = text + "_FF3397_"
		};
		AppDomain currentDomain = AppDomain.CurrentDomain;
		AssemblyBuilder assemblyBuilder = currentDomain.DefineDynamicAssembly(name2, AssemblyBuilderAccess.Run);
		ModuleBuilder moduleBuilder = assemblyBuilder.DefineDynamicModule(text + "_1AA673_");
		TypeBuilder typeBuilder = moduleBuilder.DefineType(text, TypeAttributes.Public, typeof(EventBroadcastProvider));
		// This field belongs to the emitted subclass, apart from the base class's private field of
		// the same name; only the getter emitted below reads it.
		FieldBuilder fieldBuilder = typeBuilder.DefineField("relayDelegate", typeof(Delegate), FieldAttributes.Private);
		PropertyBuilder propertyBuilder = typeBuilder.DefineProperty("RelayDelegate", PropertyAttributes.None, typeof(Delegate), null);
		MethodBuilder methodBuilder = typeBuilder.DefineMethod("get_RelayDelegate", MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.SpecialName, typeof(Delegate), null);
		ILGenerator iLGenerator = methodBuilder.GetILGenerator();
		iLGenerator.DeclareLocal(typeof(Delegate));
		iLGenerator.Emit(OpCodes.Nop);
		iLGenerator.Emit(OpCodes.Ldarg_0);
		iLGenerator.Emit(OpCodes.Ldfld, fieldBuilder);
		iLGenerator.Emit(OpCodes.Stloc_0);
		iLGenerator.Emit(OpCodes.Ldloc_0);
		iLGenerator.Emit(OpCodes.Ret);
		propertyBuilder.SetGetMethod(methodBuilder);
		// The relay method takes object plus the second parameter type of the handler's Invoke, so
		// its signature matches the handler type and can be bound with ldftn and that type's
		// constructor.
		MethodBuilder methodBuilder2 = typeBuilder.DefineMethod("Relay_" + eventInfoTarget.Name + "_Broadcast", MethodAttributes.Private | MethodAttributes.HideBySig, null, new Type[2]
		{
			typeof(object),
			eventInfoTarget.EventHandlerType.GetMethod("Invoke").GetParameters()[1]
			.ParameterType
		});
		iLGenerator = methodBuilder2.GetILGenerator();
		iLGenerator.Emit(OpCodes.Nop);
		iLGenerator.Emit(OpCodes.Ldarg_0);
		iLGenerator.Emit(OpCodes.Ldarg_1);
		iLGenerator.Emit(OpCodes.Ldarg_2);
		iLGenerator.Emit(OpCodes.Call, typeof(EventBroadcastProvider).GetMethod("Relay", BindingFlags.Instance | BindingFlags.NonPublic));
		iLGenerator.Emit(OpCodes.Nop);
		iLGenerator.Emit(OpCodes.Ret);
		// FamANDAssem (2) or'd with Family (4) gives 6, which is Public, so
		// Activator.CreateInstance can find this parameterless constructor.
		ConstructorBuilder constructorBuilder = typeBuilder.DefineConstructor(MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig, CallingConventions.HasThis, null);
		iLGenerator = constructorBuilder.GetILGenerator();
		iLGenerator.Emit(OpCodes.Ldarg_0);
		iLGenerator.Emit(OpCodes.Ldnull);
		iLGenerator.Emit(OpCodes.Stfld, fieldBuilder);
		iLGenerator.Emit(OpCodes.Ldarg_0);
		// After the base constructor runs, the constructor builds a handler-type delegate with
		// this instance as its target and the relay method as its body, and stores it in the
		// emitted field.
		iLGenerator.Emit(OpCodes.Call, typeof(EventBroadcastProvider).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null));
		iLGenerator.Emit(OpCodes.Nop);
		iLGenerator.Emit(OpCodes.Nop);
		iLGenerator.Emit(OpCodes.Ldarg_0);
		iLGenerator.Emit(OpCodes.Ldarg_0);
		iLGenerator.Emit(OpCodes.Ldftn, methodBuilder2);
		iLGenerator.Emit(OpCodes.Newobj, eventInfoTarget.EventHandlerType.GetConstructors()[0]);
		iLGenerator.Emit(OpCodes.Stfld, fieldBuilder);
		iLGenerator.Emit(OpCodes.Nop);
		iLGenerator.Emit(OpCodes.Ret);
		eventBroadcastProvider = (EventBroadcastProvider)Activator.CreateInstance(typeBuilder.CreateType());
		return eventBroadcastProvider;
	}

	private void InitializeBroadcastEvent(Control target, string name)
	{
		rootControl = target;
		eventName = name;
		controlAddedHandler = OnRootControlAdded;
		controlRemovedHandler = OnRootControlRemoved;
		// The emitted constructor has already filled RelayDelegate, so this caches the bound relay
		// delegate that every add and remove uses.
		relayDelegate = RelayDelegate;
		RecurseSetEventHandler(target);
	}

	private void RecurseSetEventHandler(Control target)
	{
		target.ControlAdded += controlAddedHandler;
		target.ControlRemoved += controlRemovedHandler;
		Type type = target.GetType();
		EventInfo eventInfo = type.GetEvent(eventName);
		eventInfo.AddEventHandler(target, relayDelegate);
		Control.ControlCollection controls = target.Controls;
		foreach (Control item in controls)
		{
			RecurseSetEventHandler(item);
		}
	}

	private void RecurseUnsetEventHandler(Control target)
	{
		target.ControlAdded -= controlAddedHandler;
		target.ControlRemoved -= controlRemovedHandler;
		Type type = target.GetType();
		EventInfo eventInfo = type.GetEvent(eventName);
		eventInfo.RemoveEventHandler(target, relayDelegate);
		Control.ControlCollection controls = target.Controls;
		foreach (Control item in controls)
		{
			RecurseUnsetEventHandler(item);
		}
	}

	/// <summary>
	/// This fires for a child added to any control in the tree, because the handler sits on every
	/// level, so the whole new subtree gets hooked.
	/// </summary>
	private void OnRootControlAdded(object sender, ControlEventArgs ea)
	{
		Control target = ea.Control;
		RecurseSetEventHandler(target);
	}

	internal void AddHandler(ChartEventHandler ehandler)
	{
		// This is a lock-free add: it combines with the current delegate and swaps only if the
		// field still holds that delegate, retrying otherwise, so concurrent changes are not lost.
		ChartEventHandler eventBroadcastEventHandler = this.EventBroadcast;
		ChartEventHandler eventBroadcastEventHandler2;
		do
		{
			eventBroadcastEventHandler2 = eventBroadcastEventHandler;
			ChartEventHandler value = (ChartEventHandler)Delegate.Combine(eventBroadcastEventHandler2, ehandler);
			eventBroadcastEventHandler = Interlocked.CompareExchange(ref this.EventBroadcast, value, eventBroadcastEventHandler2);
		}
		while ((object)eventBroadcastEventHandler != eventBroadcastEventHandler2);
	}

	internal void RemoveHandler(ChartEventHandler ehandler)
	{
		ChartEventHandler eventBroadcastEventHandler = this.EventBroadcast;
		ChartEventHandler eventBroadcastEventHandler2;
		do
		{
			eventBroadcastEventHandler2 = eventBroadcastEventHandler;
			ChartEventHandler value = (ChartEventHandler)Delegate.Remove(eventBroadcastEventHandler2, ehandler);
			eventBroadcastEventHandler = Interlocked.CompareExchange(ref this.EventBroadcast, value, eventBroadcastEventHandler2);
		}
		while ((object)eventBroadcastEventHandler != eventBroadcastEventHandler2);
	}

	internal void RaiseBroadcast(ControlList ea)
	{
		if (this.EventBroadcast != null)
		{
			this.EventBroadcast(this, ea);
		}
	}

	private void OnRootControlRemoved(object sender, ControlEventArgs ea)
	{
		Control target = ea.Control;
		RecurseUnsetEventHandler(target);
	}

	public void Dispose()
	{
		RecurseUnsetEventHandler(rootControl);
		GC.SuppressFinalize(this);
	}
}
