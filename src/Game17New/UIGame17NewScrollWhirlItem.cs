/*
 * Holds two sprites for a scroll item: one on the item's own Image and one on the Image of its
 * first child. Each sprite is cached in a field. Readers fill the cache from the Image only while
 * it is null and log any exception; writers set the Image and the cache together. The child can be
 * hidden by zeroing its alpha and shown again by restoring white without losing its sprite.
 * Several methods come in pairs with identical bodies.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Game17New
{
	internal class UIGame17NewScrollWhirlItem : MonoBehaviour
	{
		/// <summary>
		/// After the first successful read, this returns the cache, not the Image's current sprite.
		/// </summary>
		internal Sprite sprite
		{
			get
			{
				try
				{
					if (childSprite == null)
					{
						childSprite = base.transform.GetChild(0).GetComponent<Image>().sprite;
					}
				}
				catch (Exception ex)
				{
					// A missing child or Image throws; the catch logs it and returns the cached
					// value, which is null at first.
					Debug.Log("error at " + base.name + " " + base.transform.parent.name + " " + ex.Message);
				}
				return childSprite;
			}
			set
			{
				Image component = base.transform.GetChild(0).GetComponent<Image>();
				if (component != null)
				{
					if (value != null)
					{
						component.sprite = value;
						component.color = Color.white;
						// SetNativeSize sizes the child to the sprite's pixel size, and a scale of
						// 1 keeps that size on screen.
						component.SetNativeSize();
						component.gameObject.transform.localScale = Vector3.one;
					}
					else
					{
						// A null sprite clears the child and makes it fully transparent instead of
						// deactivating it.
						component.color = new Color(0f, 0f, 0f, 0f);
						component.sprite = null;
					}
				}
				// The cache is set even if the child has no Image.
				childSprite = value;
			}
		}

		internal void ApplyBackgroundSprite(Sprite newSprite)
		{
			Image component = GetComponent<Image>();
			if (component != null)
			{
				component.sprite = newSprite;
			}
			backgroundSprite = newSprite;
		}

		internal void AssignBackgroundSprite(Sprite newSprite)
		{
			Image component = GetComponent<Image>();
			if (component != null)
			{
				component.sprite = newSprite;
			}
			backgroundSprite = newSprite;
		}

		private Sprite childSprite;

		private Sprite backgroundSprite;

		/// <summary>
		/// Only the alpha changes, so the sprite and the cache survive for ShowChildImage.
		/// </summary>
		internal void HideChildImage()
		{
			Image component = base.transform.GetChild(0).GetComponent<Image>();
			if (component != null)
			{
				component.color = new Color(0f, 0f, 0f, 0f);
			}
		}

		internal Sprite GetBackgroundSprite()
		{
			try
			{
				// A null sprite on the Image leaves the cache null, so every call reads the Image
				// again.
				if (backgroundSprite == null)
				{
					backgroundSprite = GetComponent<Image>().sprite;
				}
			}
			catch (Exception ex)
			{
				Debug.LogError("get bg sprite error !" + ex.Message);
			}
			return backgroundSprite;
		}

		internal void ShowChildImage()
		{
			Image component = base.transform.GetChild(0).GetComponent<Image>();
			if (component != null)
			{
				component.color = Color.white;
			}
			component.gameObject.transform.localScale = Vector3.one;
		}

		internal void ResetChildImage()
		{
			Image component = base.transform.GetChild(0).GetComponent<Image>();
			if (component != null)
			{
				component.color = Color.white;
			}
			component.gameObject.transform.localScale = Vector3.one;
		}

		internal Sprite FetchBackgroundSprite()
		{
			try
			{
				if (backgroundSprite == null)
				{
					backgroundSprite = GetComponent<Image>().sprite;
				}
			}
			catch (Exception ex)
			{
				Debug.LogError("get bg sprite error !" + ex.Message);
			}
			return backgroundSprite;
		}

		internal void ApplyChildSprite(Sprite newSprite)
		{
			Image component = base.transform.GetChild(0).GetComponent<Image>();
			if (component != null)
			{
				if (newSprite != null)
				{
					component.sprite = newSprite;
					component.color = Color.white;
					component.SetNativeSize();
					component.gameObject.transform.localScale = Vector3.one;
				}
				else
				{
					component.color = new Color(0f, 0f, 0f, 0f);
					component.sprite = null;
				}
			}
			childSprite = newSprite;
		}

		internal void MakeChildTransparent()
		{
			Image component = base.transform.GetChild(0).GetComponent<Image>();
			if (component != null)
			{
				component.color = new Color(0f, 0f, 0f, 0f);
			}
		}

		internal Sprite GetChildSprite()
		{
			try
			{
				if (childSprite == null)
				{
					childSprite = base.transform.GetChild(0).GetComponent<Image>().sprite;
				}
			}
			catch (Exception ex)
			{
				Debug.Log("error at " + base.name + " " + base.transform.parent.name + " " + ex.Message);
			}
			return childSprite;
		}
	}
}
