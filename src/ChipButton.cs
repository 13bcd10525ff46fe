/*
 * When this UI button is clicked, it passes its chip prefab to ChipPlacer, which starts placing a
 * ghost copy under the mouse.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class ChipButton : MonoBehaviour
{
    [Header("References")]
    [SerializeField]
    private GameObject _chipPrefab;

    private void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnButtonClick);
    }

    private void OnButtonClick()
    {
        ChipPlacer.Instance.SelectChip(_chipPrefab);
    }
}
