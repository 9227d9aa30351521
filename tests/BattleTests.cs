/*
 * Checks both battle clients against the stub engine: local play records responses carrying the
 * actor's ID and the recorded time, replay delivers recorded events by running total time, and
 * queued tasks wait for Update.
 */
using CommonAI.Zone;
using CommonAI.Zone.Replay;
using CommonAI.Zone.ZoneEditor;
using CommonAI.ZoneClient;
using CommonAIClient.Client;
using Xunit;

public class BattleTests
{
	[Fact]
	public void LocalPlayRecordsWithSender()
	{
		BattleRecorder rec = new BattleRecorder();
		BattleLocalPlay b = new BattleLocalPlay(new EditorTemplates(), rec);
		b.SendAction(new Action());
		Assert.Equal(0u, b.Layer.Messages[0].ObjectID);
		b.Zone.AddPlayer();
		b.BeginUpdate(50);
		b.SendAction(new ActorRequest());
		ActorResponse rsp = Assert.IsType<ActorResponse>(b.Layer.Messages[2]);
		// The ID is 1 because the actor is the first unit added, so the request must have been
		// sent with the actor as sender.
		Assert.Equal(1u, rsp.ObjectID);
		Assert.Same(rsp, rec[2]);
		Assert.Equal(50, rsp.TimeMS);
	}

	[Fact]
	public void ReplayPlaysRecordByTime()
	{
		BattleRecorder rec = new BattleRecorder();
		rec.Record(new Event(), 0);
		rec.Record(new Event(), 50);
		BattleReplay b = new BattleReplay(new EditorTemplates(), new BattleRecordPlayer(1, rec));
		b.BeginUpdate(20);
		Assert.Equal(new[] { rec[0] }, b.Layer.Messages);
		b.SendAction(new Action());
		// The running total is now 20 + 30 = 50, so the event recorded at 50 plays, and the action
		// sent above must not appear.
		b.BeginUpdate(30);
		Assert.Equal(rec, b.Layer.Messages);
		Assert.Equal(SyncMode.None, b.Layer.ActorSyncMode);
	}

	[Fact]
	public void QueuedTaskRunsOnUpdate()
	{
		BattleLocalPlay b = new BattleLocalPlay(new EditorTemplates());
		b.AddTask(bc => bc.SendAction(new Action { Name = "t" }));
		Assert.Empty(b.Layer.Messages);
		b.Update(10);
		Assert.Equal("t", b.Layer.Messages[0].Name);
	}
}
