/*
 * Checks that ApiClient hands each answer to the target's ApiRequestCallback or
 * ApiRequestException overload that matches the result's type, together with the call's method
 * name, and only while frames run on the test's own thread. Target records each delivered call as
 * text plus the managed id of the thread it ran on. The tests compare those strings and ids after
 * RunUntil has run frames until its condition holds.
 */
using System.Collections.Generic;
using System.Threading;
using Jalrivik.Belberen;
using Thrift.Transport;
using UnityEngine;
using Xunit;

/// <summary>
/// ApiClient against the server stand-in: answers reach the target's overload for the call's
/// declared type, on the main thread, from a frame.
/// </summary>
public class ApiClientTests : GameTest
{
	class Target : MonoBehaviour
	{
		/// <summary>
		/// One entry per delivered call; tests compare the whole list, so a repeated delivery shows
		/// up as an extra entry.
		/// </summary>
		public readonly List<string> Calls = new List<string> ();
		public int Thread;

		public void ApiRequestCallback (ConfigResponse config, string method)
		{
			Record ("config " + method + " " + (config.BaseVehicleConfig != null));
		}

		public void ApiRequestCallback (bool done, string method)
		{
			Record (method + " " + done);
		}

		public void ApiRequestException (InvalidPasswordServiceException ex, string method)
		{
			Record ("wrong password " + method);
		}

		/// <summary>
		/// Catch-all for exceptions with no closer overload; a TTransportException, for instance,
		/// records "TTransportException recoverPassword".
		/// </summary>
		public void ApiRequestException (System.Exception ex, string method)
		{
			Record (ex.GetType ().Name + " " + method);
		}

		void Record (string call)
		{
			Calls.Add (call);
			Thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
		}
	}

	readonly Target target;

	public ApiClientTests ()
	{
		target = new GameObject ("Target").AddComponent<Target> ();
	}

	[Fact]
	public void ResultReachesItsDeclaredOverloadOnTheMainThreadFromAFrame ()
	{
		ApiClient.SharedClient ().GetConfig (target);
		// No frames run during the sleep, so an empty list here shows that answers wait for a
		// frame.
		Thread.Sleep (300);
		Assert.Empty (target.Calls);
		RunUntil (() => target.Calls.Count > 0, "getConfig");
		Assert.Equal (new[] { "config getConfig True" }, target.Calls);
		Assert.Equal (Thread.CurrentThread.ManagedThreadId, target.Thread);
	}

	[Fact]
	public void DeclaredExceptionReachesItsOverload ()
	{
		Server.Handler.CreateAccount ("racer@example.com", "secret");
		ApiClient.SharedClient (new ZEDAuthenticator ()).Login ("racer@example.com", "wrong", target);
		RunUntil (() => target.Calls.Count > 0, "login");
		Assert.Equal (new[] { "wrong password login" }, target.Calls);
	}

	[Fact]
	public void UnreachableEndpointReachesTransportExceptionThroughItsBaseTypes ()
	{
		Server.Dispose ();
		ApiClient.SharedClient ().RecoverPassword ("racer@example.com", target);
		RunUntil (() => target.Calls.Count > 0, "recoverPassword");
		Assert.Equal (new[] { nameof (TTransportException) + " recoverPassword" }, target.Calls);
	}

	[Fact]
	public void TwoCallsInFlightAreBothAnswered ()
	{
		Server.Handler.CreateAccount ("racer@example.com", "secret");
		ApiClient.SharedClient ().RecoverPassword ("racer@example.com", target);
		// The second call starts before the first is answered; both answers must arrive, one True
		// and one False.
		ApiClient.SharedClient ().RecoverPassword ("nobody@example.com", target);
		RunUntil (() => target.Calls.Count == 2, "two recoverPassword calls");
		Assert.Contains ("recoverPassword True", target.Calls);
		Assert.Contains ("recoverPassword False", target.Calls);
	}
}
