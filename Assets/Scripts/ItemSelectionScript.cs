/*
 * Shows one entry of goItemSelection at a time, with startCounter as the visible index, and loads
 * menu scenes by name.
 */
using UnityEngine;
public class ItemSelectionScript : MonoBehaviour
{
    public GameObject[] goItemSelection;
    int startCounter = 0;
    int endCounter = 0;
    // Use this for initialization
    void Start()
    {
        // endCounter is the item count, so with 3 items startCounter stays within 0..2 and each
        // step hides the old item before showing the new one.
        endCounter = goItemSelection.Length;
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void OnSelectClick()
    {
        Application.LoadLevel("UILevelSelection");
    }
    public void OnBackClick()
    {
        Application.LoadLevel("UIMainMenu");
    }
    public void OnForwardClick()
    {
        if (startCounter < endCounter - 1)
        {
            goItemSelection[startCounter].SetActive(false);
            ++startCounter;
            goItemSelection[startCounter].SetActive(true);
        }
    }
    public void OnPreviousClick()
    {
        if (startCounter > 0)
        {
            goItemSelection[startCounter].SetActive(false);
            --startCounter;
            goItemSelection[startCounter].SetActive(true);
        }
    }
}
