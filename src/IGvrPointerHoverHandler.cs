using UnityEngine;
using UnityEngine.EventSystems;

/// Interface for hover events.
public interface IGvrPointerHoverHandler : IEventSystemHandler {
  /// <summary>
  /// As an IEventSystemHandler, this can be the target of ExecuteEvents for hover callbacks.
  /// </summary>
  void OnGvrPointerHover(PointerEventData eventData);
}
