/*
 * Contract for a source that counts, spaces, supplies and removes pages by index.
 */
using UnityEngine;
using UnityEngine.UI;

public interface IPageProvider
{
    float GetSpacing();
    int GetNumberOfPages();
    RectTransform ProvidePage( int index );
    void RemovePage(int index, RectTransform page);
}
