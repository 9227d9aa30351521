// Plain stand-in for the CommonAI engine and CommonLang, which can't be had: only what this library calls.
using System.Collections.Generic;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.ZoneEditor;

namespace CommonLang
{
	public class SyncMessageQueue<T> : System.Collections.Concurrent.ConcurrentQueue<T>
	{
		public void ProcessMessages(System.Action<T> handler)
		{
			for (T msg; this.TryDequeue(out msg);) handler(msg);
		}
	}
}

namespace CommonAI.Zone
{
	public class Action { public InstanceZoneObject sender; public string Name; }
	public class ActorRequest : Action { }
	public class Event { public uint ObjectID; public string Name; public int TimeMS; }
	public class ActorResponse : Event { }
	public class LockActorEvent : Event { }
}

namespace CommonAI.Zone.Instance
{
	public class InstanceZoneObject { public uint ObjectID; }
	public interface InstanceZoneListener
	{
		void onEventHandler(Event e);
		void onResponseHandler(InstanceZoneObject obj, ActorRequest req, ActorResponse rsp);
	}
}

namespace CommonAI.Zone.ZoneEditor
{
	public class SceneData { }
	public class EditorTemplates
	{
		public SceneData LoadScene(int id, bool a, bool b) { return new SceneData(); }
	}
	public class EditorScene
	{
		InstanceZoneListener mListener;
		List<InstanceZoneObject> mUnits = new List<InstanceZoneObject>();
		public int PassTimeMS { get; private set; }
		public EditorScene(InstanceZoneListener listener) { this.mListener = listener; }
		public void AddPlayer()
		{
			InstanceZoneObject unit = new InstanceZoneObject();
			this.mUnits.Add(unit);
			unit.ObjectID = (uint)this.mUnits.Count;
			this.mListener.onEventHandler(new LockActorEvent { ObjectID = unit.ObjectID });
		}
		public InstanceZoneObject getUnit(uint id) { return this.mUnits.Find(u => u.ObjectID == id); }
		public void Update(int intervalMS) { this.PassTimeMS += intervalMS; }
		public void pushAction(Action act)
		{
			uint id = act.sender == null ? 0 : act.sender.ObjectID;
			if (act is ActorRequest)
			{
				this.mListener.onResponseHandler(act.sender, (ActorRequest)act, new ActorResponse { ObjectID = id, Name = act.Name });
			}
			else
			{
				this.mListener.onEventHandler(new Event { ObjectID = id, Name = act.Name });
			}
		}
	}
}

namespace CommonAI.Zone.Replay
{
	public interface IBattleRecordListener { void onEventHandler(Event evt); }
	public class BattleRecorder : List<Event>
	{
		public void Record(Event e, int timeMS) { e.TimeMS = timeMS; this.Add(e); }
	}
	public class BattleRecordPlayer : Queue<Event>
	{
		public readonly int SceneID;
		IBattleRecordListener mListener;
		int mTimeMS;
		public BattleRecordPlayer(int sceneID, BattleRecorder record) : base(record) { this.SceneID = sceneID; }
		public void Start(IBattleRecordListener listener) { this.mListener = listener; }
		public void Update(int intervalMS)
		{
			this.mTimeMS += intervalMS;
			while (this.Count > 0 && this.Peek().TimeMS <= this.mTimeMS) this.mListener.onEventHandler(this.Dequeue());
		}
	}
}

namespace CommonAI.ZoneClient
{
	public enum SyncMode { None, Full }
	public interface ILayerClient { void SendAction(Action action); }
	public class ZoneLayer
	{
		public List<Event> Messages = new List<Event>();
		public InstanceZoneObject Actor;
		public SyncMode ActorSyncMode = SyncMode.Full;
		public ZoneLayer(EditorTemplates data, ILayerClient client) { }
		public void ProcessMessage(Event e)
		{
			this.Messages.Add(e);
			if (e is LockActorEvent) this.Actor = new InstanceZoneObject { ObjectID = e.ObjectID };
		}
		public void BeginUpdate(int intervalMS) { }
		public void Update(int intervalMS) { }
	}
}
