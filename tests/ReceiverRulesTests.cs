/*
 * Tests, through the GameTest fixture, how Java receiver messages and outgoing sends behave.
 * Malformed messages must throw before any event is raised, saved state may hold a percent sign,
 * and sends to one's own participant ID only print a console warning.
 */
using System;
using System.IO;
using Xunit;

/// <summary>The rules the receivers and the sends rest on.</summary>
public class ReceiverRulesTests : GameTest {

	[Theory]
	[InlineData("onPeersConnected", "two", typeof(FormatException))]
	[InlineData("onRealTimeMessageReceived", "hello", typeof(ArgumentOutOfRangeException))]
	[InlineData("onStateLoaded", "0%1", typeof(IndexOutOfRangeException))]
	[InlineData("onTurnBasedMatchCanceled", "x%m1", typeof(FormatException))]
	public void AMalformedMessageThrowsBeforeAnyEvent(string receiver, string message, Type error){
		Assert.Throws(error, () => FromJava(receiver, message));
		// An empty event list after the throw shows parsing fails before anything is raised.
		Assert.Empty(events);
	}

	[Fact]
	public void StateDataMayHoldAPercentSign(){
		gpg.UpdateState(1, "50%off");
		gpg.LoadState(1);
		Assert.Equal(new object[] { GPGCloudSaveStatus.STATUS_OK, 1, "50%off" }, Args("StateLoaded"));
	}

	[Fact]
	public void OnlyOneDismissesTheWaitingRoomAsCancelled(){
		FromJava("onWaitingRoomDismissed", "0");
		Assert.Equal(new[] { "WaitingRoomDismissed" }, Raised);
		Assert.Equal(new object[] { false }, Args("WaitingRoomDismissed"));
	}

	[Fact]
	public void ASendToSelfIsRefusedWithAWarning(){
		SignedIn();
		gpg.StartQuickGame(2, 2);
		// Clearing here keeps events from starting the game out of the final check.
		events.Clear();
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try {
			gpg.SendReliableRealTimeMessage("hi", gpg.GetOwnParticipantID());
			gpg.SendUnreliableRealTimeMessage("hi", gpg.GetOwnParticipantID());
		} finally {
			// Restoring in finally keeps later tests writing to the real console even if a send
			// throws.
			Console.SetOut(console);
		}
		Assert.Empty(events);
		Assert.Empty(activity.calls);
		// The warnings must match exactly, one per send, in call order.
		Assert.Equal("Cannot send reliable realtime message to self!" + Environment.NewLine
			+ "Cannot send Unreliable realtime message to self!" + Environment.NewLine, log.ToString());
	}
}
