/*
 * Runs a local battle that records its events, sends a plain action and a queued attack request,
 * advances three 30 ms frames, then replays the same record and prints every event the replay
 * layer received.
 */
#:project ../src/CommonAIClient.csproj
using CommonAI.Zone;
using CommonAI.Zone.Replay;
using CommonAI.Zone.ZoneEditor;
using CommonAIClient.Client;

EditorTemplates data = new EditorTemplates();
BattleRecorder record = new BattleRecorder();
BattleLocalPlay local = new BattleLocalPlay(data, record);
local.SendAction(new CommonAI.Zone.Action { Name = "hello" });
local.Zone.AddPlayer();
local.AddTask(b => b.SendAction(new ActorRequest { Name = "attack" }));
for (int i = 0; i < 3; i++)
{
	local.BeginUpdate(30);
	local.Update(30);
}
BattleReplay replay = new BattleReplay(data, new BattleRecordPlayer(1, record));
replay.BeginUpdate(100);
foreach (Event e in replay.Layer.Messages)
{
	Console.WriteLine($"{e.GetType().Name} {e.ObjectID} {e.Name} {e.TimeMS}");
}
