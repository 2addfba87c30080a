using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence_intro : MonoBehaviour
{
    public GameObject[] sequenceGameObjects; // tableau de gameobjects contenant tous les objets nécessaires

    /// <summary>
    /// Needs at least 16 entries, because HeadsAppearing indexes 0 to 15 directly.
    /// </summary>
    public GameObject[] headsOrder;

    private IEnumerator Start()
    {
        // redéfinition de la variable de la classe sequencer permettant la recherche de gameobject dans la scène
        Sequencer.sequenceGameObjects = sequenceGameObjects; 
        yield return Sequencer.StartSequence(Sequence());
    }

    private IEnumerator Sequence()
    {
        // The cursor stays hidden and locked until the menu scene takes over.
        yield return Sequencer.DisableCursor();
        yield return Sequencer.Wait(2f);
        // appel d'une coroutine en concurrence uniquement pour l'animation de l'apparition des têtes de mort
        StartCoroutine(HeadsAppearing());
        // appel des coroutines pour "View 1" et "View 2" mais celles-ci doivent attendre la fin d'au moins une coroutine avant d'être un jouées
        yield return ShowView("View 1");
        yield return Sequencer.Wait(2f);
        // "View 2" starts only after "View 1" has reached "Over", been disabled, and a 2 s pause
        // has passed.
        yield return ShowView("View 2");
        yield return Sequencer.Wait(2f);
        yield return Sequencer.LoadScene("Menu");
    }
    
    // méthode permettant de changer l'image affichée à l'écran
    // elle est gérée par un animator quand il atteint l'état d'animation "Over", l'image est désactivée.
    private IEnumerator ShowView(string viewName)
    {
        yield return Sequencer.Enable(viewName);
        
        GameObject viewGameObject = Sequencer.GetGameObject(viewName);
        Animator viewAnimator = viewGameObject.GetComponent<Animator>();
        yield return new WaitUntil(() => viewAnimator.GetCurrentAnimatorStateInfo(0).IsName("Over"));
        
        yield return Sequencer.Disable(viewName);
    }
    
    // méthode permettant l'appartion des têtes de mort, à partir d'une liste existante dans l'inspecteur, dans un ordre spécifique
    // s'execute en concurrence par rapport aux méthodes ShowView() mais pas par rapport à l'animation d'intro elle-même
    private IEnumerator HeadsAppearing()
    {
        // The heads appear at growing speed. Head 0 shows at 0.5 s, head 4 at 4.3 s, and head 15
        // at 7.2 s after the coroutine starts.
        yield return Sequencer.Wait(0.5f);
        headsOrder[0].SetActive(true);
        yield return Sequencer.Wait(1.5f);
        headsOrder[1].SetActive(true);
        yield return Sequencer.Wait(1f);
        headsOrder[2].SetActive(true);
        yield return Sequencer.Wait(0.8f);
        headsOrder[3].SetActive(true);
        yield return Sequencer.Wait(0.5f);
        headsOrder[4].SetActive(true);
        yield return Sequencer.Wait(0.3f);
        headsOrder[5].SetActive(true);
        yield return Sequencer.Wait(0.3f);
        headsOrder[6].SetActive(true);
        yield return Sequencer.Wait(0.3f);
        headsOrder[7].SetActive(true);
        yield return Sequencer.Wait(0.3f);
        headsOrder[8].SetActive(true);
        yield return Sequencer.Wait(0.3f);
        headsOrder[9].SetActive(true);
        yield return Sequencer.Wait(0.3f);
        headsOrder[10].SetActive(true);
        yield return Sequencer.Wait(0.3f);
        headsOrder[11].SetActive(true);
        yield return Sequencer.Wait(0.2f);
        headsOrder[12].SetActive(true);
        yield return Sequencer.Wait(0.2f);
        headsOrder[13].SetActive(true);
        yield return Sequencer.Wait(0.2f);
        headsOrder[14].SetActive(true);
        yield return Sequencer.Wait(0.2f);
        headsOrder[15].SetActive(true);
        yield return Sequencer.Wait(0.2f);
    }
}
