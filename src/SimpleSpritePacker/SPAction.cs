/*
 * Serializable record of one pending sprite change: an add or a remove, with its source object and
 * sprite info.
 */
using UnityEngine;

using SimpleSpritePacker;

namespace SimpleSpritePacker{
	[System.Serializable]
	public class SPAction{
		public enum ActionType{Sprite_Add,Sprite_Remove}
		public ActionType actionType;
		public Object resource;
		public SPSpriteInfo spriteInfo;
	}
}
