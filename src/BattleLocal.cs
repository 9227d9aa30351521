/*
 * Runs the battle against a scene in the same process. Actions are pushed straight into the scene,
 * and its events and responses come back through the listener methods. Each one is recorded with
 * the scene's elapsed time when a recorder is set, then handed to the layer. BeginUpdate advances
 * the layer before the scene.
 */
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Replay;
using CommonAI.Zone.ZoneEditor;

namespace CommonAIClient.Client
{
	// a battle context for local test.
	// a battle client without net communication
	// no error handler needed (most error handle function are for net communication)
	public abstract partial class BattleLocal : AbstractBattle, InstanceZoneListener
	{
		InstanceZoneObject mSender;
		BattleRecorder mRecorder;
		/// <summary>
		/// Counts of pushed actions and of received events plus responses.
		/// </summary>
		int mSendPack, mRecvPack;
		public abstract EditorScene Zone { get; }

		public BattleLocal(EditorTemplates datas, BattleRecorder recorder) : base(datas)
		{
			this.mRecorder = recorder;
		}

		public override void BeginUpdate(int intervalMS)
		{
			base.BeginUpdate(intervalMS);
			Zone.Update(intervalMS);
		}

		public override void SendAction(Action action)
		{
			// The sender is looked up once, on the first send after the layer has an actor; until
			// then actions carry a null sender.
			if (this.mSender == null && Layer.Actor != null)
			{
				mSender = Zone.getUnit(Layer.Actor.ObjectID);
			}
			action.sender = mSender;
			Zone.pushAction(action);
			++mSendPack;
		}

		public void onEventHandler(Event e)
		{
			++mRecvPack;
			if (mRecorder != null)
			{
				mRecorder.Record(e, Zone.PassTimeMS);
			}
			Layer.ProcessMessage(e);
		}

		public void onResponseHandler(InstanceZoneObject obj, ActorRequest req, ActorResponse rsp)
		{
			++mRecvPack;
			if (mRecorder != null)
			{
				mRecorder.Record(rsp, Zone.PassTimeMS);
			}
			Layer.ProcessMessage(rsp);
		}
	}
}
