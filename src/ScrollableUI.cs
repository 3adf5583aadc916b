using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 可滚动的列表界面类.
/// </summary>
public class ScrollableUI {
	
	/// <summary>
	/// 项列表.
	/// </summary>
	private List<ScrollableItem> _scrollableItems = new List<ScrollableItem>();
	
	/// <summary>
	/// Gets 项列表.
	/// </summary>
	/// <value>
	/// 项列表.
	/// </value>
	public List<ScrollableItem> scrollableItems {
		get {
			return _scrollableItems;
		}
	}
	
	/// <summary>
	/// 可滚动的列表的容置界面.
	/// </summary>
	private Transform ScrollableParent;
	
	/// <summary>
	/// 列表项UI预置.
	/// </summary>
	private GameObject ScrollItemPrefab;
	
	/// <summary>
	/// 自动增长设置功能.
	/// </summary>
	private AutoIncreasable _ai_ob;
	
	/// <summary>
	/// 本地坐标中的z轴的跨度, 用于计算下一个列表项的z轴位置上所需要的偏移量.
	/// </summary>
	private float _z_offset = 0.8f;
	
	/// <summary>
	/// 初始化范围内可容纳的列表项总数.
	/// </summary>
	protected int _init_count = 5;
	
	/// <summary>
	/// 坐标信息数据与列表项索引的映射数据.
	/// </summary>
	private Dictionary<Transform, int> _transform_table = new Dictionary<Transform, int>();
	
	/// <summary>
	/// Initializes a new instance of the <see cref="ScrollableUI"/> class.
	/// </summary>
	/// <param name='item_prefab'>
	/// Item_prefab.
	/// </param>
	/// <param name='ai_ob'>
	/// Ai_ob.
	/// </param>
	/// <param name='z_offset'>
	/// Z_offset.
	/// </param>
	/// <param name='init_count'>
	/// Init_count.
	/// </param>
	/// <param name='parent'>
	/// Parent.
	/// </param>
	public ScrollableUI(GameObject item_prefab, AutoIncreasable ai_ob, float z_offset, int init_count, Transform parent) {
		_ai_ob = ai_ob;
		ScrollItemPrefab = item_prefab;
		_z_offset = z_offset;
		_init_count = init_count;
		ScrollableParent = parent;
		
		//	object handler
		_ai_ob.InitScrollHandler += InitScroll;
		_ai_ob.InitItemHandler += initItem;
		_ai_ob.DestoryItemHandler += destroyItem;
		_ai_ob.ShowItemHandler += showItem;
		_ai_ob.HideItemHandler += hideItem;
	}
	
	/// <summary>
	/// Open this instance.
	/// </summary>
	public virtual int Open() {
		return 0;
	}
	
	/// <summary>
	/// Close this instance.
	/// </summary>
	public void Close() {
		_ai_ob.InitScrollHandler -= InitScroll;
		_ai_ob.InitItemHandler -= initItem;
		_ai_ob.DestoryItemHandler -= destroyItem;
		_ai_ob.ShowItemHandler -= showItem;
		_ai_ob.HideItemHandler -= hideItem;
		
		// Rows whose index has no matching item are destroyed directly, since no item owns them.
		foreach (Transform _t in _transform_table.Keys) {
			if (_t == null) {
				continue;
			}
			
			int _ti = _transform_table[_t];
			ScrollableItem _scrollableItem = GetScrollableItem(_ti);
			if (_scrollableItem == null) {
				GameObject.Destroy(_t.gameObject);
				continue;
			}
			
			_scrollableItem.Disappear();
		}
		// The table and item list are both emptied, so the instance needs new items and an
		// InitScroll before it shows anything again.
		_transform_table.Clear();
		scrollableItems.Clear();
	}
	
	/// <summary>
	/// Gets the scrollable item.
	/// </summary>
	/// <returns>
	/// The scrollable item.
	/// </returns>
	/// <param name='index'>
	/// Index.
	/// </param>
	public ScrollableItem GetScrollableItem(int index) {
		// Out-of-range indexes, including any index on an empty list, give null rather than
		// throwing.
		if (index < 0 || index > (scrollableItems.Count - 1)) {
			return null;
		}
		
		return scrollableItems[index];
	}
	
	/// <summary>
	/// Instantiates the scrollable item game object.
	/// </summary>
	/// <returns>
	/// The scrollab e_game_ob.
	/// </returns>
	/// <param name='pos'>
	/// Position.
	/// </param>
	public GameObject InstantiateScrollableItemGameObject(Vector3 pos) {
		GameObject _game_ob = GameObjectLoader.InstantiateLayer(ScrollItemPrefab, ScrollableParent);
		_game_ob.transform.position = pos;
		
		return _game_ob;
	}
	
	/// <summary>
	/// Creates the scrollable item.
	/// </summary>
	/// <returns>
	/// The scrollable item.
	/// </returns>
	/// <param name='index'>
	/// Index.
	/// </param>
	public virtual ScrollableItem CreateScrollableItem(int index) {
		ScrollableItem _scrollableItem = new ScrollableItem();
		_scrollableItem.index = index;
		
		return _scrollableItem;
	}
	
	/// <summary>
	/// Gets the previous item.
	/// </summary>
	/// <returns>
	/// The previous item.
	/// </returns>
	/// <param name='topIndex'>
	/// Top index.
	/// </param>
	public ScrollableItem GetPreviousItem(int topIndex) {
		// Top index 0 has no previous item. A topIndex past the end is not checked and would
		// throw.
		if (topIndex <= 0) {
			return null;
		}
		
		return scrollableItems[topIndex - 1];
	}
	
	/// <summary>
	/// Gets the next item.
	/// </summary>
	/// <returns>
	/// The next item.
	/// </returns>
	/// <param name='bottomIndex'>
	/// Bottom index.
	/// </param>
	public ScrollableItem GetNextItem(int bottomIndex) {
		// The last index, or any index past it, has no next item. With an empty list Count - 1 is
		// -1, so every index returns null.
		if (bottomIndex >= (scrollableItems.Count - 1)) {
			return null;
		}
		
		return scrollableItems[bottomIndex + 1];
	}
	
	/// <summary>
	/// Creates the first one.
	/// </summary>
	/// <returns>
	/// The first one.
	/// </returns>
	protected Transform CreateFirstOne() {
		ScrollableItem _scrollableItem = GetScrollableItem(0);
		if (_scrollableItem == null) {
			return null;
		}
		
		GameObject _game_ob = GameObjectLoader.InstantiateLayer(ScrollItemPrefab, ScrollableParent);
		_game_ob.name = "0";
		// The first row is always keyed to index 0; calling this twice without clearing the table
		// would throw on the duplicate key.
		_transform_table.Add(_game_ob.transform, 0);
		
		_scrollableItem.itemGameObject = _game_ob;
		_scrollableItem.Appear();
		return _game_ob.transform;
	}
	
	/// <summary>
	/// Creates at top.
	/// </summary>
	/// <returns>
	/// The at top.
	/// </returns>
	/// <param name='current_top'>
	/// Current_top.
	/// </param>
	private Transform CreateAtTop(Transform current_top) {
		if (!_transform_table.ContainsKey(current_top)) {
			return null;
		}
		
		int _index = _transform_table[current_top];
		ScrollableItem _scrollableItem = GetPreviousItem(_index);
		if (_scrollableItem == null) {
			return null;
		}
		
		// Rows stack along local z: the row above sits one _z_offset lower in z than the current
		// top. For example, a top at z = 2.0 with offset 0.8 puts the new row at z = 1.2.
		Vector3 _pos = new Vector3(current_top.position.x, current_top.position.y, current_top.position.z - _z_offset);
		GameObject _game_ob = InstantiateScrollableItemGameObject(_pos);
		// The object is named after its index, so rows can be found and ordered by name.
		_game_ob.name = _scrollableItem.index.ToString();
		_transform_table.Add(_game_ob.transform, _scrollableItem.index);
		
		_scrollableItem.itemGameObject = _game_ob;
		_scrollableItem.Appear();
		return _game_ob.transform;
	}
	
	/// <summary>
	/// Creates at bottom.
	/// </summary>
	/// <returns>
	/// The at bottom.
	/// </returns>
	/// <param name='current_bottom'>
	/// Current_bottom.
	/// </param>
	protected Transform CreateAtBottom(Transform current_bottom) {
		if (!_transform_table.ContainsKey(current_bottom)) {
			return null;
		}
		
		int _index = _transform_table[current_bottom];
		ScrollableItem _scrollableItem = GetNextItem(_index);
		if (_scrollableItem == null) {
			return null;
		}
		
		// When the bottom row is hidden, the position is taken from its child named after the
		// row's instance ID followed by "yOb" instead.
		if (!U3DUtil.IsVisible(current_bottom.gameObject)) {
			current_bottom = current_bottom.FindChild(current_bottom.gameObject.GetInstanceID() + "yOb");
		}
		
		// The row below sits one _z_offset higher in z, mirroring CreateAtTop.
		Vector3 _pos = new Vector3(current_bottom.position.x, current_bottom.position.y, current_bottom.position.z + _z_offset);
		GameObject _game_ob = InstantiateScrollableItemGameObject(_pos);
		_game_ob.name = _scrollableItem.index.ToString();
		_transform_table.Add(_game_ob.transform, _scrollableItem.index);
		
		_scrollableItem.itemGameObject = _game_ob;
		_scrollableItem.Appear();
		return _game_ob.transform;
	}
	
	/// <summary>
	/// Destroies at top.
	/// </summary>
	/// <param name='current_top'>
	/// Current_top.
	/// </param>
	private void DestroyAtTop(Transform current_top) {
		if (!_transform_table.ContainsKey(current_top)) {
			// A transform that is not in the table belongs to no item, so it is simply destroyed.
			GameObject.Destroy(current_top.gameObject);
			return;
		}
		
		int _index = _transform_table[current_top];
		// The entry is removed before Disappear, so this transform is never looked up again once
		// its object is destroyed.
		_transform_table.Remove(current_top);
		
		ScrollableItem _scrollableItem = GetScrollableItem(_index);
		_scrollableItem.Disappear();
	}
	
	/// <summary>
	/// Destroies at bottom.
	/// </summary>
	/// <param name='current_bottom'>
	/// Current_bottom.
	/// </param>
	private void DestroyAtBottom(Transform current_bottom) {
		if (!_transform_table.ContainsKey(current_bottom)) {
			GameObject.Destroy(current_bottom.gameObject);
			return;
		}
		
		int _index = _transform_table[current_bottom];
		_transform_table.Remove(current_bottom);
		
		ScrollableItem _scrollableItem = GetScrollableItem(_index);
		_scrollableItem.Disappear();
	}
	
	/// <summary>
	/// Shows at top.
	/// </summary>
	/// <param name='current_top'>
	/// Current_top.
	/// </param>
	private void ShowAtTop(Transform current_top) {
		if (!_transform_table.ContainsKey(current_top)) {
			return;
		}
		
		int _index = _transform_table[current_top];
		ScrollableItem _scrollableItem = GetScrollableItem(_index);
		_scrollableItem.Show();
	}
	
	/// <summary>
	/// Shows at bottom.
	/// </summary>
	/// <param name='current_bottom'>
	/// Current_bottom.
	/// </param>
	private void ShowAtBottom(Transform current_bottom) {
		if (!_transform_table.ContainsKey(current_bottom)) {
			return;
		}
		
		int _index = _transform_table[current_bottom];
		ScrollableItem _scrollableItem = GetScrollableItem(_index);
		_scrollableItem.Show();
	}
	
	/// <summary>
	/// Hides at top.
	/// </summary>
	/// <param name='current_top'>
	/// Current_top.
	/// </param>
	private void HideAtTop(Transform current_top) {
		// Unlike ShowAtTop, an untracked transform here is destroyed rather than ignored.
		if (!_transform_table.ContainsKey(current_top)) {
			GameObject.Destroy(current_top.gameObject);
			return;
		}
		
		int _index = _transform_table[current_top];
		ScrollableItem _scrollableItem = GetScrollableItem(_index);
		_scrollableItem.Hide();
	}
	
	/// <summary>
	/// Hides at bottom.
	/// </summary>
	/// <param name='current_bottom'>
	/// Current_bottom.
	/// </param>
	private void HideAtBottom(Transform current_bottom) {
		if (!_transform_table.ContainsKey(current_bottom)) {
			GameObject.Destroy(current_bottom.gameObject);
			return;
		}
		
		int _index = _transform_table[current_bottom];
		ScrollableItem _scrollableItem = GetScrollableItem(_index);
		_scrollableItem.Hide();
	}
	
	/// <summary>
	/// AI对象的初始化项回调接口.
	/// </summary>
	/// <param name='t'>
	/// Transform.
	/// </param>
	/// <param name='isTop'>
	/// Is top.
	/// </param>
	public void initItem(Transform t, bool isTop) {
		// All four callbacks ignore a null transform, and isTop picks which end of the visible
		// range to act on.
		if (t == null) {
			return;
		}
		
		if (isTop) {
			CreateAtTop(t);
		}
		else {
			CreateAtBottom(t);
		}
	}
	
	/// <summary>
	/// AI对象的销毁项回调接口.
	/// </summary>
	/// <param name='t'>
	/// Transform.
	/// </param>
	/// <param name='isTop'>
	/// Is top.
	/// </param>
	public void destroyItem(Transform t, bool isTop) {
		if (t == null) {
			return;
		}
		
		if (isTop) {
			DestroyAtTop(t);
		}
		else {
			DestroyAtBottom(t);
		}
	}
	
	/// <summary>
	/// AI对象的显示项回调接口.
	/// </summary>
	/// <param name='t'>
	/// Transform.
	/// </param>
	/// <param name='isTop'>
	/// Is top.
	/// </param>
	public void showItem(Transform t, bool isTop) {
		if (t == null) {
			return;
		}
		
		if (isTop) {
			ShowAtTop(t);
		}
		else {
			ShowAtBottom(t);
		}
	}
	
	/// <summary>
	/// AI对象的隐藏项回调接口.
	/// </summary>
	/// <param name='t'>
	/// Transform.
	/// </param>
	/// <param name='isTop'>
	/// Is top.
	/// </param>
	public void hideItem(Transform t, bool isTop) {
		if (t == null) {
			return;
		}
		
		if (isTop) {
			HideAtTop(t);
		}
		else {
			HideAtBottom(t);
		}
	}
	
	/// <summary>
	/// AI对象的初始化滚列表回调接口.
	/// </summary>
	public virtual void InitScroll() {
		// Rebuilding starts by tearing down every live row so the table only ever holds the rows
		// made by this pass.
		foreach (Transform _t in _transform_table.Keys) {
			if (_t == null) {
				continue;
			}
			
			int _ti = _transform_table[_t];
			ScrollableItem _scrollableItem = GetScrollableItem(_ti);
			if (_scrollableItem == null) {
				GameObject.Destroy(_t.gameObject);
				continue;
			}
			
			_scrollableItem.Disappear();
		}
		_transform_table.Clear();
		
		// An empty item list leaves the view empty, and no bounds are updated.
		if (scrollableItems.Count == 0) {
			return;
		}
		
		CreateItems();
	}
	
	/// <summary>
	/// 课时化本地列表项,且创建初始范围内的列表项.
	/// </summary>
	protected virtual void CreateItems() {
		// Only the _init_count rows that fit the initial range are made, fewer when the list is
		// shorter, so the real count is the smaller of the two. For example, init 5
		// with 3 items makes 3 rows.
		int _init_length = Mathf.Min(_init_count, scrollableItems.Count);
		
		Transform _current = CreateFirstOne();
		for (int _init_index = 1; _init_index < _init_length; ++_init_index) {
			_current = CreateAtBottom(_current);
			if (_current == null) {
				break;
			}
		}
		
		// Bounds are computed only after all initial rows exist, so the scroll range covers all of
		// them.
		_ai_ob.scrollableOb.bounds = GetBounds();
	}
	
	/// <summary>
	/// Gets the bounds.
	/// </summary>
	/// <returns>
	/// The bounds.
	/// </returns>
	public Bounds GetBounds() {
		Bounds _bounds;
		_bounds = new Bounds();
		
		foreach (Transform _item_t in ScrollableParent) {
			// A zero extent marks the bounds as unset; the first collider replaces it instead of
			// being added to it, so the world origin is not pulled in.
			if (_bounds.extents == Vector3.zero) {
				// Every child of the parent must have a collider, or this throws.
				_bounds = _item_t.collider.bounds;
			}
			else {
				_bounds.Encapsulate(_item_t.collider.bounds);
			}
		}
		
		return _bounds;
	}
}
