using UnityEngine;

public class ScrollerCategoryListener : MonoBehaviour
{

    public GameObject[] accessoryScrollerList;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Hides every scroller, then shows the one at index; an out-of-range index throws after all
    /// are hidden.
    /// </summary>
    public void IndexRecieved(int index)
    {
        print("Index Number Recieved from Main : " + index);
        foreach (GameObject g in accessoryScrollerList)
        {
            g.SetActive(false);
        }

        accessoryScrollerList[index].SetActive(true);

    }

}
