using UnityEngine;

/// <summary>
/// Shop counter: talking to a trader opens a chat box, and a countdown then shows the purchase
/// screen with the gag counts read from PlayerPrefs.
/// </summary>
public class Gag_Shop_gagnombre : MonoBehaviour
{
	GUIText Cupcakes;
	GUIText Squirting_Flowers;
    GUIText Fruit_pie_slice;
    GUIText Squirting_Duck;
    GameObject achat_end;
    GameObject trade_screen;
    GameObject ChatBoxG;
    GameObject ChatBoxD;
    /// <summary>
    /// Countdown seconds for one chat; it is reset to 3.5 once it drops below zero.
    /// </summary>
    float chat_min = 3.5f;
    public int textur;
    

    /// <summary>
    /// Start sets "chat" to 0, so a chat flag left over from a previous scene never opens a chat
    /// box here.
    /// </summary>
    void Start()
    {
        //définir chat dans les PlayerPrefs à 0 = aucun chat en présence du joueur
        PlayerPrefs.SetInt("chat", 0);

        //définir les variables Cupcakes, Squirting_Flowers...
        Cupcakes = GameObject.Find("Trade_Nb_Cupcake").GetComponent<GUIText>();
        Squirting_Flowers = GameObject.Find("Trade_Nb_Squirting_Flower").GetComponent<GUIText>();
        Fruit_pie_slice = GameObject.Find("Trade_Nb_Fruit_Pie_Slice").GetComponent<GUIText>();
        Squirting_Duck= GameObject.Find("Trade_Nb_Squirting_Duck").GetComponent<GUIText>();

        //définir le gameob Achats terminés
        achat_end = GameObject.Find("Achats terminés");

        //définir le gameob d'écran d'achats
        trade_screen = GameObject.Find("Trade Screen");
        // The purchase screen starts hidden and is only shown by the countdown window in Update.
        trade_screen.SetActive(false);

        //définir les gameobj des chatbox
        ChatBoxG = GameObject.Find("chat box G");
        // Both chat boxes start hidden; only a collision with the matching trader tag shows one.
        ChatBoxG.SetActive(false);

        ChatBoxD = GameObject.Find("chat box D");
        ChatBoxD.SetActive(false);

    }

    /// <summary>
    /// Touching either trader sets "chat" to 1 and "peut bouger" to 0, which starts the countdown
    /// in Update and stops the player moving.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        //collision avec le mur de gauche
        if (col.gameObject.tag == "Gag Shop Trader G")
        {
            //chat défini à 1 pour ensuite faire bouger la chatbox et l'écran d'infos
            PlayerPrefs.SetInt("chat", 1);
            //désactiver le mouvement du personnages
            PlayerPrefs.SetInt("peut bouger", 0);
            //activer la chatbox
            ChatBoxG.SetActive(true);
        }
        //collision avec le mur de droite
        if (col.gameObject.tag == "Gag Shop Trader D")
        {
            //chat défini à 1 pour ensuite faire bouger la chatbox et l'écran d'infos
            PlayerPrefs.SetInt("chat", 1);
            //désactiver le mouvement du personnages
            PlayerPrefs.SetInt("peut bouger", 0);
            //activer la chatbox
            ChatBoxD.SetActive(true);
        }
    }

    /// <summary>
    /// The countdown only runs while "chat" is 1. With deltaTime of about 0.016, the 2 to 1.8
    /// window lasts about 12 frames, and the counts are refreshed during each of them.
    /// </summary>
    void Update()
    {
        //si chat = 1 (aka chat en présence du joueur)
        if (PlayerPrefs.GetInt("chat") == 1)
        {
            //chatbox G et D orientées vers le joueur
            float joueur_y = GameObject.Find("Toon_Prototype_1").transform.eulerAngles.y - 90;
            // The chat box yaw follows the player's yaw minus 90 degrees every frame, so the box
            // keeps facing the player while the chat lasts.
            Vector3 angles_d = ChatBoxD.transform.eulerAngles;
            angles_d.y = joueur_y;
            ChatBoxD.transform.eulerAngles = angles_d;

            // The same player yaw minus 90 is applied to the left chat box.
            Vector3 angles_g = ChatBoxG.transform.eulerAngles;
            angles_g.y = joueur_y;
            ChatBoxG.transform.eulerAngles = angles_g;

            //décompte de 3.5 secondes pour l'écran d'achat
            chat_min -= Time.deltaTime;
        }

        //affiche la fenêtre d'achats quand le décompte est entre 2 et 1.8
        if (chat_min < 2 && chat_min > 1.8f)
        {
            //reçois les Cupcake Force du PlayerPref
            Cupcakes.text = PlayerPrefs.GetInt("Nb_Throw_Lvl1").ToString();
            //reçois les Squirting Flower Force du PlayerPref
            Squirting_Flowers.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl1").ToString();

            //reçois les Fruit Pie Slice Force du PlayerPref
            Fruit_pie_slice.text = PlayerPrefs.GetInt("Nb_Throw_Lvl2").ToString();
            //reçois les Squirting Duck Force du PlayerPref
            Squirting_Duck.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl2").ToString();
            //active la fenêtre d'achats
            trade_screen.SetActive(true);
        }

        //quand le décompte passe sous 0
        if (chat_min < 0)
        {
            //le chat revient à 0
            PlayerPrefs.SetInt("chat", 0);
            //chat min revient à 3.5
            chat_min = 3.5f;
            //désactive ChatBoxG et ChatBoxD
            ChatBoxG.SetActive(false);
            // This branch does not show the trade screen again, so the screen stays open after the
            // chat closes.
            ChatBoxD.SetActive(false);
        }
    }


}
