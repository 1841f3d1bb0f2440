// Stand-in for the Spine runtime (Spine, Spine.Unity): a SkeletonAnimation whose AnimationState
// queues animations per track and raises Complete when each one's delay plus length has passed.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
	/// <summary>One queued animation on a track.</summary>
	public class TrackEntry
	{
		public readonly int TrackIndex;
		public readonly string AnimationName;
		public readonly bool Loop;
		public readonly float Delay;
		internal float length, elapsed;
		internal bool dropped;

		/// <summary>Raised each time the animation reaches its end.</summary>
		public event AnimationState.TrackEntryDelegate Complete;

		internal TrackEntry(int trackIndex, string name, bool loop, float delay, float length)
		{
			TrackIndex = trackIndex;
			AnimationName = name;
			Loop = loop;
			Delay = delay;
			this.length = length;
		}

		internal void RaiseComplete()
		{
			if (Complete != null) Complete(this);
		}
	}

	public class AnimationState
	{
		public delegate void TrackEntryDelegate(TrackEntry trackEntry);

		internal readonly Spine.Unity.SkeletonAnimation owner;
		readonly SortedDictionary<int, List<TrackEntry>> tracks = new SortedDictionary<int, List<TrackEntry>>();
		bool ticking;

		internal AnimationState(Spine.Unity.SkeletonAnimation owner)
		{
			this.owner = owner;
		}

		/// <summary>Queues the animation on the track: it starts when the entries before it have
		/// completed, and completes `delay` plus its length later.</summary>
		public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
		{
			TrackEntry entry = new TrackEntry(trackIndex, animationName, loop, delay, owner.GetLength(animationName));
			List<TrackEntry> queue;
			if (!tracks.TryGetValue(trackIndex, out queue)) { queue = new List<TrackEntry>(); tracks[trackIndex] = queue; }
			queue.Add(entry);
			if (!ticking) { ticking = true; Host.AddTween(Step); }
			return entry;
		}

		/// <summary>Drops every entry: none of them will complete.</summary>
		public void ClearTracks()
		{
			foreach (List<TrackEntry> queue in tracks.Values)
				foreach (TrackEntry e in queue) e.dropped = true;
			tracks.Clear();
		}


		// Runs once a frame while anything is queued; paused while the skeleton is inactive or disabled.
		bool Step(float dt)
		{
			if (owner == null) { ticking = false; return false; }
			if (owner.enabled && owner.gameObject.activeInHierarchy)
			{
				List<TrackEntry> heads = new List<TrackEntry>();
				foreach (List<TrackEntry> queue in tracks.Values)
					if (queue.Count > 0) heads.Add(queue[0]);
				foreach (TrackEntry e in heads)
				{
					if (e.dropped) continue;
					e.elapsed += dt;
					if (e.elapsed < e.Delay + e.length) continue;
					List<TrackEntry> queue = tracks[e.TrackIndex];
					if (e.Loop && e.length > 0f && queue.Count == 1)
						e.elapsed -= e.length;       // loops on until something is queued after it
					else
					{
						queue.Remove(e);
						e.dropped = true;
					}
					e.RaiseComplete();   // may clear tracks or queue more
				}
			}
			foreach (List<TrackEntry> queue in tracks.Values)
				if (queue.Count > 0) return true;
			ticking = false;
			return false;
		}
	}
}

namespace Spine.Unity
{
	public class SkeletonAnimation : MonoBehaviour
	{
		/// <summary>Length in seconds of each animation, as the skeleton data would hold it (set
		/// by the host; a name not listed lasts 0).</summary>
		public Dictionary<string, float> animationLengths = new Dictionary<string, float>();

		Spine.AnimationState mState;

		public Spine.AnimationState state
		{
			get
			{
				// (a copy made by Instantiate gets its own state)
				if (mState == null || mState.owner != this) mState = new Spine.AnimationState(this);
				return mState;
			}
		}

		internal float GetLength(string animationName)
		{
			float length;
			return animationLengths != null && animationLengths.TryGetValue(animationName, out length) ? length : 0f;
		}
	}
}
