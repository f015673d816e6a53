/*
 * Types a string into a UI Text one character at a time and plays the attached AudioSource on each
 * step. Awake fetches the Text and registers the static instance, and Start then types the first
 * entry of the Text array after 0.2 s. Typer stores the message and delay in fields that TypeIn
 * reads when it runs, and TypeOff erases the same message in reverse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class TextAnimation : MonoBehaviour
{

    public static TextAnimation TextAnimation_Instance;
    public string message = "Hello World";
    public Text textComp;
    public float startdelay = 2f;
    public string[] Text;

    AudioSource Source;
    /// <summary>
    /// Each step still lasts at least one frame, so at 60 fps a 50-character message takes about
    /// 0.85 s.
    /// </summary>
    public float typingDelay = 0.01f;

    // Use this for initialization
    void Start()
    {
        Source = GetComponent<AudioSource>();
        // Needs at least one element in Text, or this index throws.
        Typer(Text[0], 0.2f);
    }

    public void Typer(string msg, float startTime)
    {
        message = msg;
        startdelay = startTime;
        StartCoroutine("TypeIn");
    }
    private void Awake()
    {
        textComp = GetComponent<Text>();
        TextAnimation_Instance = this;
    }
    public IEnumerator TypeIn()
    {
        yield return new WaitForSeconds(startdelay);


        // Uses <= so the last pass shows the whole message; for "Hi" the text goes "", "H", "Hi",
        // with a sound on each.
        for (int i = 0; i <= message.Length; i++)
        {
            textComp.text = message.Substring(0, i);
            Source.Play();
            yield return new WaitForSeconds(typingDelay);
        }
    }

    public IEnumerator TypeOff()
    {
        for (int i = message.Length; i >= 0; --i)
        {
            textComp.text = message.Substring(0, i);

            yield return new WaitForSeconds(typingDelay);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    private IEnumerator clearText()
    {
        yield return new WaitForSeconds(4);
        gameObject.transform.parent.gameObject.SetActive(false);
        transform.gameObject.GetComponent<Text>().text = "";
        StopCoroutine("clearText");

    }
}
