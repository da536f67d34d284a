/*
 * Lets the player rename: a button click copies the typed text into KGameManager's PlayerName and
 * hides this window, which ShowWindow reopens.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChangeNameController : MonoBehaviour
{

    public static ChangeNameController Instance;

    public UnityEngine.UI.Text changeName;
    public UnityEngine.UI.Button changeButton;

    private void Awake()
    {
        // The last instance to wake replaces Instance for callers.
        ChangeNameController.Instance = this;
        // If changeButton is unassigned, Awake fails here and clicks never rename.
        changeButton.onClick.AddListener(Changed);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Changed()
    {
        KGameManager.Instance.PlayerName = changeName.text;
        Close();
        Debug.Log(KGameManager.Instance.PlayerName);
    }
    public void Close()
    {
        this.gameObject.SetActive(false);
    }
    public void ShowWindow()
    {
        this.gameObject.SetActive(true);
    }
}
