using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// The sound and subtitle data that a scene file would have given its SoundSystem and SubtitlesManager
// (the sound editor's files are not here), in its plainest form: for every id of SoundSystemEvents one
// event whose clip is blank, named after the event and ClipLength long, and one subtitle whose text
// names the event ("[Place.name]"); the music tracks; the sound player prefab; the two subtitle views.
public static class SoundData {
	public const float ClipLength = 2f;
	// The name of the subtitles asset and its path, as AdventureManager.LoadSubtitles loads it.
	public const string SubtitlesName = "Speech";
	public static string SubtitlesPath(string asset) { return GameConfig.SubtitlesResourcesPath + asset; }

	struct Entry { public string place, name; public int id; }
	static List<Entry> entries;

	// Call after the scene's objects are made and their fields filled, before they are woken (Awake).
	public static void Attach(SoundSystem sounds, SubtitlesManager subtitles) {
		if (entries == null) Collect();
		if (sounds != null) AttachSounds(sounds);
		if (subtitles != null) AttachSubtitles(subtitles);
	}

	static void Collect() {
		entries = new List<Entry>();
		Collect(typeof(SoundSystemEvents));
		entries.Sort((a, b) => a.id.CompareTo(b.id));
		foreach (Entry e in entries)
			foreach (string lang in new[] { "Sounds/", "Sounds_EN/" })
				Resources.Supplied[lang + e.place + "/" + e.name] = new AudioClip(e.name, ClipLength);
		GameObject player = Engine.MakeAsset("SoundEventObject");
		player.AddComponent<AudioSource>();
		player.AddComponent<SoundEventPlayer>();
		player.GetComponent<SoundEventPlayer>().Source = player.audio;
		Resources.Supplied["Prefabs/SoundEventObject"] = player;
	}

	static void Collect(Type t) {
		foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
			if (f.IsLiteral && f.FieldType == typeof(int))
				entries.Add(new Entry { place = t.Name, name = f.Name, id = (int)f.GetRawConstantValue() });
		foreach (Type n in t.GetNestedTypes()) Collect(n);
	}

	// One layer for each run of following ids of one place, as SoundLayer.FindEvent reads its range.
	static void AttachSounds(SoundSystem sounds) {
		List<SoundLayer> layers = new List<SoundLayer>();
		List<SoundEvent> events = new List<SoundEvent>();
		for (int i = 0; i < entries.Count; i++) {
			Entry e = entries[i];
			events.Add(new SoundEvent(e.id, SoundSystem.DefaultLayer, SoundSystem.DefaultEventFlags,
				new[] { new SoundObject(e.name, ClipLength) }));
			if (i + 1 < entries.Count && entries[i + 1].place == e.place && entries[i + 1].id == e.id + 1) continue;
			SoundLayer layer = new SoundLayer();
			layer.name = e.place;
			layer.SetLayerProperties(SoundSystem.DefaultLayer, SoundSystem.DefaultLayerMode, SoundSystem.DefaultEventFlags, "Sounds/" + e.place);
			layer.Events = events.ToArray();
			layer.StartIndex = events[0].EventId;
			layer.EndIndex = e.id;
			layers.Add(layer);
			events.Clear();
		}
		sounds.SoundEventAssets = layers.ToArray();
		List<MusicClip> music = new List<MusicClip>();
		foreach (MusicClip m in Enum.GetValues(typeof(MusicClip))) if (m != MusicClip.None) music.Add(m);
		sounds.MusicClips = music.ToArray();
		if (sounds.MusicSource == null) sounds.MusicSource = sounds.gameObject.AddComponent<AudioSource>();
	}

	static void AttachSubtitles(SubtitlesManager subtitles) {
		SubtitlesAsset asset = new SubtitlesAsset();
		asset.name = SubtitlesName;
		asset.Subtitles = entries.ConvertAll(e => new Subtitle(e.id, SubtitleAvatarType.unknown,
			"[" + e.place + "." + e.name + "]", 0f, SubtitleFlags.Default)).ToArray();
		Resources.Supplied[SubtitlesPath(SubtitlesName)] = asset;
		subtitles.AssetNames = new[] { SubtitlesName };
		if (subtitles.Views == null || subtitles.Views.Length == 0)
			subtitles.Views = new[] { View(subtitles, "NormalView", SubtitleViewType.Default), View(subtitles, "AmbientView", SubtitleViewType.Ambient) };
	}

	// A subtitle view as the scene holds it: under a panel, with its background and its two corners.
	static SubtitleView View(SubtitlesManager subtitles, string name, SubtitleViewType type) {
		GameObject panel = new GameObject(name + "Panel");
		panel.transform.parent = subtitles.transform;
		SubtitleView view = new GameObject(name, typeof(SubtitleView)).GetComponent<SubtitleView>();
		view.transform.parent = panel.transform;
		view.subtitleType = type;
		view.subtitleUI = Child(view, "subtitleUI");
		view.TopLeft = Child(view, "TopLeft").transform;
		view.BottomRight = Child(view, "BottomRight").transform;
		return view;
	}

	static GameObject Child(Component parent, string name) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}
}
