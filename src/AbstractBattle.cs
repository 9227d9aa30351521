/*
 * Holds a ZoneLayer built from the editor templates with this object as its client, plus a queue
 * of deferred tasks. Update runs the queued tasks against this battle, then advances the layer;
 * subclasses decide where actions go.
 */
using CommonLang;
using CommonAI.Zone;
using CommonAI.Zone.ZoneEditor;
using CommonAI.ZoneClient;

namespace CommonAIClient.Client
{
	public abstract class AbstractBattle : ILayerClient
	{
		ZoneLayer layer;
		private EditorTemplates DataRoot { set; get; }
		public ZoneLayer Layer { get { return layer; } }
		public delegate void Task(AbstractBattle bc);
		SyncMessageQueue<Task> task_queue = new SyncMessageQueue<Task>();
		
		public AbstractBattle(EditorTemplates datas)
		{
			this.DataRoot = datas;
			this.layer = new ZoneLayer(datas, this);
		}
		
		public void AddTask(Task task)
		{
			task_queue.Enqueue(task);
		}

		public virtual void BeginUpdate(int intervalMS)
		{
			layer.BeginUpdate(intervalMS);
		}
		public virtual void Update(int intervalMS)
		{
			// Tasks added since the last tick run here, before the layer advances.
			task_queue.ProcessMessages(doTask);
			layer.Update(intervalMS);
		}

		void doTask(Task task)
		{
			task(this);
		}
		public abstract void SendAction(Action action);
	}
}
