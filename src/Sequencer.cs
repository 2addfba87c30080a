using System.Collections;

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = System.Object;

// classe permettant la réalisation de séquence dans la scène.
// elle contient de nombreuses méthodes qui peuvent être appellées en tant que coroutine pour être utilisée par les classes "Sequence_x".
// définition statique permettant d'être appelée de n'importe où dans le code du jeu
public static class Sequencer 
{
    //variable statique pour assigner les gameobjects de la scène
    public static int triggerID;
    /// <summary>
    /// Holds the set of the last sequence whose Start assigned it. All name lookups search only
    /// this array.
    /// </summary>
    public static GameObject[] sequenceGameObjects;
    /// <summary>
    /// Yielding the nested enumerator makes Unity run the whole sequence before "Sequence Done!" is
    /// logged.
    /// </summary>
    public static IEnumerator StartSequence(IEnumerator sequence)
    {
        Debug.Log("Sequence Started!");
        yield return sequence;
        Debug.Log("Sequence Done!");
    }

    // méthode permettant d'attendre un certain nombre de secondes
    public static IEnumerator Wait(float seconds)
    {
        yield return new WaitForSeconds(seconds);
    }
    
    // méthode permettant d'attendre le déclenchement d'une animation pour passer à la suite
    // l'objet concerné doit comprendre un animator, et l'état d'animation doit être spécifié
    public static IEnumerator WaitAnimationState(string objectName, string state)
    {
        GameObject gameObject = GetGameObject(objectName);
        Animator animator = gameObject.GetComponent<Animator>();
        // GetCurrentAnimatorStateInfo(0) looks only at layer 0. During a transition it still
        // reports the source state, and if the state is never entered the wait never ends.
        yield return new WaitUntil(() => animator.GetCurrentAnimatorStateInfo(0).IsName(state));
    }
    
    // méthode permettant d'attendre un clic sur un élément de l'hierarchie d'UI pour passer à la coroutine suivante
    // l'objet concerné doit comprendre un composant "Image" et le script "CustomButton.cs"
    public static IEnumerator WaitClick(string objectName)
    {
        GameObject gameObject = GetGameObject(objectName);
        CustomButton button = gameObject.GetComponent<CustomButton>();
        // Polled every frame. Nothing here resets the button's clicked flag.
        yield return new WaitUntil(() => button.clicked);
    }

    // méthode permettant d'attendre qu'un objet se désactive (utilisé en tant que booléen pour différenciér les cas du puzzle)
    public static IEnumerator WaitDisable(string objectName)
    {
        GameObject gameObject = GetGameObject(objectName);
        // activeSelf ignores parents, so deactivating a parent does not end this wait.
        yield return new WaitUntil(() => !gameObject.activeSelf);
    }
    
    // méthode permettant de déclencher une animation
    // l'objet concerné doit comprendre un composant "Animator"
    public static IEnumerator TrigAnimator(string objectName, string triggerName)
    { 
        GameObject gameObject = GetGameObject(objectName);
        gameObject.GetComponent<Animator>().SetTrigger(triggerName);
        // permet de ne pas attendre une seconde juste avant la ligne suivant dans la coroutine qui appelle cette méthode et de l'éxecuter quand bon nous semble dans une concurrence
        yield return null;
        
    }
    
    // méthode permettant de simuler une animation de machine à écrire qui fait apparaître un texte lettre par lettre qui facilite la compréhension de l'histoire
    // pour fonctionner chaque lettre s'accompagne d'un son
    // l'objet concerné doit comprendre un composant canvas Text, un composant AudioSource ainsi qu'un Animator
    public static IEnumerator WriteText(string objectName)
    {
        GameObject gameObject = GetGameObject(objectName);
        // The object is activated here, so callers need no Enable first.
        gameObject.SetActive(true);
        Animator animator = gameObject.GetComponent<Animator>();
        // FadeIn false with IsVisible true shows the text without a fade before the typing starts.
        animator.SetBool("FadeIn", false);
        animator.SetBool("IsVisible", true);
        // A new instance per call keeps the typed progress of one text from carrying into the
        // next.
        TypeWriterEffect typeWriter = new TypeWriterEffect();
        yield return typeWriter.WriteText(gameObject);
    }
    
    // méthode permettant d'activer un objet de la hiérarchie
    public static IEnumerator Enable(string objectName)
    {
        GameObject gameObject = GetGameObject(objectName);
        // If the name is unknown, gameObject is null and this line throws.
        gameObject.SetActive(true);
        yield return null;
    }
    
    // méthode permettant de désactiver un objet de la hiérarchie
    public static IEnumerator Disable(string objectName)
    {
        GameObject gameObject = GetGameObject(objectName);
        gameObject.SetActive(false);
        yield return null;
    }

    // méthode permettant d'afficher du texte à l'écran. Un fondu peut être appliqué à la texte si fadeIn est à true
    // l'objet concerné doit comprendre un composant canvas Text et un Animator
    // la gestion de l'animation est automatique mais la permission de continuer à la coroutine suivante attend la fin de l'état d'animation "Visible" de l'Animator
    public static IEnumerator ShowText(string objectName, bool fadeIn = false)
    {
        // The object is enabled first because the Animator of an inactive object does not update,
        // so the wait below could never end.
        yield return Enable(objectName);
        GameObject gameObject = GetGameObject(objectName);
        Animator animator = gameObject.GetComponent<Animator>();
        animator.SetBool("FadeIn", fadeIn);
        animator.SetBool("IsVisible", true);
        yield return new WaitUntil(() => animator.GetCurrentAnimatorStateInfo(0).IsName("Visible"));
        // One extra frame after "Visible" is reached.
        yield return null;
    }
    
    // méthode permettant de cacher du texte qui doit être affiché à l'écran.
    // Un fondu de disparition peut être appliqué au texte si fadeOut est à true
    // l'objet concerné doit comprendre un composant canvas Text et un Animator
    // la gestion de l'animation est automatique mais la permission de continuer à la coroutine suivante attend la fin de l'état d'animation "Invisible" de l'Animator
    // le texte se désactive automatiquement à la fin de l'animation d'invisibilité
    public static IEnumerator HideText(string objectName, bool fadeOut = true)
    {
        // Enabling first lets the hide animation play even on an object already switched off. The
        // object always ends disabled.
        yield return Enable(objectName);
        GameObject gameObject = GetGameObject(objectName);
        Animator animator = gameObject.GetComponent<Animator>();
        animator.SetBool("FadeOut", fadeOut);
        animator.SetBool("IsVisible", false);
        yield return new WaitUntil(() => animator.GetCurrentAnimatorStateInfo(0).IsName("Invisible"));
        yield return Disable(objectName);
        yield return null;
    }
    
    // méthode permettant d'afficher un sprite à l'écran. Un fondu peut être appliqué à l'image si fadeIn est à true
    // l'objet concerné doit comprendre un composant Image et un Animator
    // la gestion de l'animation est automatique mais la permission de continuer à la coroutine suivante attend la fin de l'état d'animation "Visible" de l'Animator
    public static IEnumerator ShowImage(string objectName, bool fadeIn = true)
    {
        yield return Enable(objectName);
        GameObject gameObject = GetGameObject(objectName);
        Animator animator = gameObject.GetComponent<Animator>();
        animator.SetBool("FadeIn", fadeIn);
        animator.SetBool("IsVisible", true);
        yield return new WaitUntil(() => animator.GetCurrentAnimatorStateInfo(0).IsName("Visible"));
        yield return null;
    }
    
    // méthode permettant de cacher un sprite qui doit ête affiché.
    // Un fondu de disparition peut être appliqué à l'image si fadeOut est à true
    // l'objet concerné doit comprendre un composant canvas Image et un Animator
    // la gestion de l'animation est automatique mais la permission de continuer à la coroutine suivante attend la fin de l'état d'animation "Invisible" de l'Animator
    // l'image se désactive automatiquement à la fin de l'animation d'invisibilité
    public static IEnumerator HideImage(string objectName, bool fadeOut = true)
    {
        yield return Enable(objectName);
        GameObject gameObject = GetGameObject(objectName);
        Animator animator = gameObject.GetComponent<Animator>();
        animator.SetBool("FadeOut", fadeOut);
        animator.SetBool("IsVisible", false);
        yield return new WaitUntil(() => animator.GetCurrentAnimatorStateInfo(0).IsName("Invisible"));
        yield return Disable(objectName);
        yield return null;
    }
    
    // méthode permettant d'attendre d'avoir cliqué dans l'objet de même nom en tant que bouton
    // l'objet concerné doit comprendre un composant canvas Image ainsi que le script "Trigger.cs"
    public static IEnumerator WaitTrigger(int trigger)
    {
        // The trigger value is captured and compared against the static triggerID every frame.
        yield return new WaitUntil(() => trigger == triggerID);
    }
    
    // méthode permettant de changer la scène affichée à l'écran 
    public static IEnumerator LoadScene(string sceneName)
    {
        // The load completes on the next frame. The current scene's objects are then destroyed, so
        // their coroutines stop there.
        SceneManager.LoadScene(sceneName);
        yield return null;
    }
    
    // méthode permettant de trembler un objet pendant une durée déterminée avec une intensité déterminée également
    public static IEnumerator Shake(string objectName, float duration = 1f, float magnitude = 3f)
    {
        // This path always uses the defaults given here, 1 s and 3, not the ones in the Shaker
        // constructor.
        GameObject gameObject = GetGameObject(objectName);
        Debug.Log("Appel de la funcion shake");
        Shaker shaker = new Shaker(gameObject, duration, magnitude);
        yield return shaker.Shake();
    }
    
    // méthode permettant de désactiver le curseur et de bloquer ses déplacements
    public static IEnumerator DisableCursor()
    {
        // Locked keeps the pointer at the centre of the view, and visible false hides it.
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        yield return null;
    }

    // méthode permettant de réactiver le curseur et de débloquer ses déplacements
    public static IEnumerator EnableCursor()
    {
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        yield return null;
    }
    
    // méthode que j'ai codée et permettant de rechercher un objet dans le tableau d'objets spécifiques dédié à la scène
    // me permet de trouver un objet dans la liste avec seulement son nom, cela me facilite la rédaction du code.
    public static GameObject GetGameObject(string objectName)
    {
        // The first entry with the exact name wins, so with duplicate names the earliest one is
        // returned.
        foreach (var obj in sequenceGameObjects)
        {
            if (obj.name == objectName)
            {
                return obj;
            }
        }
        Debug.LogError("L'objet " + objectName + " n'a pas été renseigné");
        return null;
    }
    
    // méthode permettant d'activer l'effet glitch "AnalogGlitch" sur la caméra.
    public static GameObject EnableGlitch()
    {
        (GetGameObject("Main Camera").GetComponent("AnalogGlitch") as MonoBehaviour).enabled = true;
        // This is not a coroutine. The glitch changes at call time, and the caller's yield return
        // null only waits one frame.
        return null;
    }
    
    // méthode permettant de désactiver l'effet de glitch
    public static GameObject DisableGlitch()
    {
        (GetGameObject("Main Camera").GetComponent("AnalogGlitch") as MonoBehaviour).enabled = false;
        return null;
    }
}
