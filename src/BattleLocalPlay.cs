/*
 * Local battle that owns its scene, created with this object as the scene's listener; the recorder
 * may be null.
 */
using CommonAI.Zone;
using CommonAI.Zone.ZoneEditor;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Replay;

namespace CommonAIClient.Client
{
	public partial class BattleLocalPlay : BattleLocal
	{
		EditorScene mZone;

		public BattleLocalPlay(EditorTemplates datas, BattleRecorder recorder = null) : base(datas, recorder)
		{
			this.mZone = new EditorScene(this);
		}

		public override EditorScene Zone { get { return this.mZone; } }
	}
}
