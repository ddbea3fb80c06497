/*
 * Serializable subtitle line with a sound id, avatar, display time, flags and text; the full
 * constructor turns each '|' into a line break. ViewType gives 1 for OffSpeak, 2 for Tutorial and
 * 0 otherwise, with OffSpeak taking priority.
 */
using System;
using UnityEngine;

#region Subtitle
[Serializable]
public class Subtitle {
	public SubtitleFlags Flags;
	public SubtitleAvatarType AvatarId;
	
	public int SoundId;
	public float Time;
	public String Message;

	public Subtitle() {
		Flags = SubtitleFlags.Default;
		AvatarId = SubtitleAvatarType.unknown;
		
		SoundId = -1;
		Time = 0;
	}
	
	public Subtitle(int soundId, SubtitleAvatarType avatarId, string sourceMsg, float time, SubtitleFlags flags) {
		SoundId = soundId;
		AvatarId = avatarId;
		Message = sourceMsg.Replace("|", "\n");
		Flags = flags;
		
		Time = time;
	}
	
	public int ViewType {
		get {
			if( (Flags & SubtitleFlags.OffSpeak) == SubtitleFlags.OffSpeak ) {
				return 1;
			}
			if( (Flags & SubtitleFlags.Tutorial) == SubtitleFlags.Tutorial ) {
				return 2;
			}
			return 0;
		}
	}
}
#endregion
