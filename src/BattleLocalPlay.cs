using CommonAI.Zone;
using CommonAI.Zone.ZoneEditor;
using CommonAI.Zone.Instance;

namespace CommonAIClient.Client
{
	public partial class BattleLocalPlay : BattleLocal
	{
		/// <summary>
		/// Exposes the concrete zone as the scene that the local session pushes actions into.
		/// </summary>
		public override EditorScene Zone { get { return this.mZone; } }
	}
}
