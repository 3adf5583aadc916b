using UnityEngine;

/// <summary>
/// 可滚动的列表项.
/// </summary>
public class ScrollableItem {
	
	/// <summary>
	/// 该列表项UI.
	/// </summary>
	private GameObject _item_gob;
	
	/// <summary>
	/// 该列表项的跟踪索引. 用于保持列表项与该渲染并发执行完毕时仍能够变现出正确的顺序.
	/// </summary>
	private int _index = -1;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="ScrollableItem"/> class.
	/// </summary>
	public ScrollableItem() {
	}
	
	/// <summary>
	/// Gets or sets 该列表项的跟踪索引. 用于保持列表项与该渲染并发执行完毕时仍能够变现出正确的顺序..
	/// </summary>
	/// <value>
	/// 该列表项的跟踪索引. 用于保持列表项与该渲染并发执行完毕时仍能够变现出正确的顺序.
	/// </value>
	public int index {
		get {
			return _index;
		}
		set {
			_index = value;
		}
	}
	
	/// <summary>
	/// Gets or sets 该列表项UI.
	/// </summary>
	/// <value>
	/// 该列表项UI.
	/// </value>
	public GameObject itemGameObject {
		get {
			return _item_gob;
		}
		set {
			_item_gob = value;
		}
	}
	
		/// <summary>
		/// Appear this instance.
		/// </summary>
		public virtual bool Appear() {
			return true;
		}
	
		/// <summary>
		/// Disappear this instance.
		/// </summary>
		public virtual bool Disappear() {
			// Returning true with no object lets callers treat an already-removed row as
			// successfully removed, so repeated calls are harmless.
			if (_item_gob == null) {
				return true;
			}
		
			// Detaching from the parent first takes the row out of the parent's child list at
			// once, so bounds and child scans in the same frame no longer see it even though
			// Destroy is deferred.
			_item_gob.transform.parent = null;
			_item_gob.SetActive(false);
			GameObject.Destroy(_item_gob);
			// Clearing the reference lets the same item be given a new object later when it
			// scrolls back into range.
			_item_gob = null;
		
			return true;
		}
	
		/// <summary>
		/// Show this instance.
		/// </summary>
		public virtual bool Show() {
			if (_item_gob == null) {
				return true;
			}
			// Show and Hide keep the object alive; only Disappear destroys it.
			U3DUtil.Show(_item_gob);
			return true;
		}
	
		/// <summary>
		/// Hide this instance.
		/// </summary>
		public virtual bool Hide() {
			if (_item_gob == null) {
				return true;
			}
			U3DUtil.Hide(_item_gob);
			return true;
		}
}
