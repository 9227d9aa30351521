/*
 * Replays a recorded battle. The constructor loads the recorded scene, turns off actor sync and
 * starts the player with this object as listener. BeginUpdate advances the player after the layer,
 * and each replayed event goes straight to the layer. Sending actions does nothing.
 */
using CommonAI.Zone;
using CommonAI.Zone.Replay;
using CommonAI.Zone.ZoneEditor;
using CommonAI.ZoneClient;

namespace CommonAIClient.Client
{
	public class BattleReplay : AbstractBattle, IBattleRecordListener
	{
		BattleRecordPlayer mRecordPlayer;

		public BattleReplay(EditorTemplates data_root, BattleRecordPlayer player) : base(data_root)
		{
			this.mRecordPlayer = player;
			data_root.LoadScene(player.SceneID, true, false);
			Layer.ActorSyncMode = SyncMode.None; // replay needn't sync.
			
			player.Start(this);
		}

		public override void SendAction(Action action)
		{
			// replay needn't send action.
		}

		public override void BeginUpdate(int intervalMS)
		{
			base.BeginUpdate(intervalMS);
			mRecordPlayer.Update(intervalMS);
		}

		public override void Update(int intervalMS)
		{
			base.Update(intervalMS);
		}

		void IBattleRecordListener.onEventHandler(Event evt)
		{
			Layer.ProcessMessage(evt);
		}
	}
}
