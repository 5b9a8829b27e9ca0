using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using com.unity3d.player;
using UnityEngine;
using Xunit;

//The events, the current activity and the GameObjects are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the job tests: a fresh activity as the current one and GPGManager on a GameObject
/// named "GPGManager", as a game joins them. A handler on every event records the event's name
/// and arguments; each handler is removed when the test ends.
/// </summary>
public abstract class GameTest : IDisposable {
	protected readonly UnityPlayerActivity activity = new UnityPlayerActivity();
	protected readonly GPGManager gpg;
	protected readonly List<(string name, object[] args)> events = new List<(string name, object[] args)>();
	private readonly List<(EventInfo info, Delegate handler)> handlers = new List<(EventInfo info, Delegate handler)>();

	protected GameTest(){
		UnityPlayer.currentActivity = activity;
		gpg = new GameObject("GPGManager").AddComponent<GPGManager>();
		foreach (EventInfo info in typeof(GPGManager).GetEvents()) {
			ParameterExpression[] parameters = info.EventHandlerType.GetMethod("Invoke").GetParameters()
				.Select(p => Expression.Parameter(p.ParameterType)).ToArray();
			Action<object[]> record = args => events.Add((info.Name, args));
			Expression args = Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))));
			Delegate handler = Expression.Lambda(info.EventHandlerType, Expression.Invoke(Expression.Constant(record), args), parameters).Compile();
			info.AddEventHandler(null, handler);
			handlers.Add((info, handler));
		}
	}

	public void Dispose(){
		foreach ((EventInfo info, Delegate handler) in handlers)
			info.RemoveEventHandler(null, handler);
	}

	/// <summary>The names of the events raised so far, in order.</summary>
	protected string[] Raised => events.Select(e => e.name).ToArray();

	/// <summary>The arguments of the last event of that name.</summary>
	protected object[] Args(string name) => events.Last(e => e.name == name).args;

	/// <summary>Delivers a message from the Java side, as Unity does.</summary>
	protected static void FromJava(string receiver, string message) => UnityPlayer.UnitySendMessage("GPGManager", receiver, message);

	protected void SignedIn(){
		gpg.ConnectToGooglePlayGames();
		gpg.SignIn();
		events.Clear();
	}
}
