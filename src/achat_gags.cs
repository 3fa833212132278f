using UnityEngine;

/// <summary>
/// Shop button. The GameObject name picks which gag count changes: plus 1 when buying, minus 1 when
/// discarding.
/// </summary>
public class achat_gags : MonoBehaviour
{
    //variable des cupcakes
    [System.NonSerialized]
    public static int nb_cupcakes;
	[System.NonSerialized]
	//variable des squirting flowers
	public static int nb_squirting_flowers;
    //variable des fruit pie slices
    [System.NonSerialized]
    public static int nb_fruit_pie_slice;
    [System.NonSerialized]
    //variable des squirting ducks
    public static int nb_squirting_duck;

    /// <summary>
    /// These are the count labels on the trade screen.
    /// </summary>
    GUIText Cupcakes;
    GUIText Squirting_Flowers;
    GUIText Fruit_pie_slice ;
    GUIText Squirting_Duck ;

    [System.NonSerialized]
    public static int print_jelly;

    [System.NonSerialized]
    //définir la variable du mode poubelle
    public static int poubelle_on;

    GUIText Jellys;

    [System.NonSerialized]
	//variable de Throw XP
	public static int ThrowXP;
    [System.NonSerialized]
	//variable de Squirt XP
	public static int SquirtXP;



    /// <summary>
    /// The counts and XP are loaded from PlayerPrefs, so a purchase carries over to other scenes.
    /// </summary>
    void Start()
    {
        //assigne ThrowXP à son préfs
        ThrowXP = PlayerPrefs.GetInt("ThrowXP");
        SquirtXP = PlayerPrefs.GetInt("SquirtXP");

        Cupcakes = GameObject.Find("Trade_Nb_Cupcake").GetComponent<GUIText>();
        //définir nb_cupcakes comme son préfs
        nb_cupcakes = PlayerPrefs.GetInt("Nb_Throw_Lvl1");

        Squirting_Flowers = GameObject.Find("Trade_Nb_Squirting_Flower").GetComponent<GUIText>();
        //définir nb_squirting_flowers comme son préfs
        nb_squirting_flowers = PlayerPrefs.GetInt("Nb_Squirt_Lvl1");


        Fruit_pie_slice = GameObject.Find("Trade_Nb_Fruit_Pie_Slice").GetComponent<GUIText>();
        //définir nb_fruit_pie_slice comme son préfs
        nb_fruit_pie_slice = PlayerPrefs.GetInt("Nb_Throw_Lvl2");


        Squirting_Duck = GameObject.Find("Trade_Nb_Squirting_Duck").GetComponent<GUIText>();
        //définir nb_squirting_duck comme son préfs
        nb_squirting_duck = PlayerPrefs.GetInt("Nb_Squirt_Lvl2");

        //vérifie si throwxp est inférieur à 10
        if (ThrowXP < 10)
        {
            //désactive les éléments correspondant à Fruit pie slice
            GameObject.Find("Fruit_Pie_Slice").GetComponent<GUITexture>().enabled = false;
            // Below 10 ThrowXP, the level-2 throw gag's icon and label are hidden. The button's
            // own click handler is not blocked here.
            Fruit_pie_slice.enabled = false;
        }

        //vérifie si squirtxp est inférieur à 10
        if (SquirtXP < 10)
        {
            //désactive les éléments correspondant à Squirting_Duck
            GameObject.Find("Squirting_Duck").GetComponent<GUITexture>().enabled = false;
            // The level-2 squirt gag is hidden in the same way when SquirtXP is below 10.
            Squirting_Duck.enabled = false;
        }

        //définir l'argent
        print_jelly = PlayerPrefs.GetInt("Jellybeans");

        //définit le mode poubelle à la valeur dans les playerPrefs de l'item
        poubelle_on = PlayerPrefs.GetInt("mode_poubelle_on");
        Jellys = GameObject.Find("Jellys").GetComponent<GUIText>();
    }
	void Update()
	{
        // Money and discard mode are re-read every frame, because other scripts also write them.
        print_jelly = PlayerPrefs.GetInt("Jellybeans");
        poubelle_on = PlayerPrefs.GetInt("mode_poubelle_on");
        // The money label is redrawn from PlayerPrefs each frame.
        Jellys.text = PlayerPrefs.GetInt("Jellybeans").ToString();
	}
    /// <summary>
    /// Clamp order matters: a click that goes past the cap or below zero only clamps the static
    /// count. Nothing is saved and no money moves. With 10 cupcakes, a buy click becomes 11, is
    /// clamped back to 10, and costs nothing.
    /// </summary>
    void OnMouseDown()
    {
        // The name checks must match the scene object names exactly, including the mix of spaces
        // and underscores.
        string name = gameObject.name;
        if (name == "Cupcake")
        {
            //vérifie si poubelle_on est à 0
            if (poubelle_on == 0)
                //ajoute 1 au nb de cupcakes
                nb_cupcakes = nb_cupcakes + 1;
            else
                //sinon lui enlève 1
                nb_cupcakes = nb_cupcakes - 1;

            //si nb_cupcakes est supérieur à 10
            if (nb_cupcakes > 10)
                //il reste à 10
                nb_cupcakes = 10;
            //si nb_cupcakes est inférieur à 0
            else if (nb_cupcakes < 0)
                //il reste à 0
                nb_cupcakes = 0;
            //sinon si c'est un achat et que nb de jellybeans est à 0
            else if (poubelle_on == 0 && PlayerPrefs.GetInt("Jellybeans") == 0)
            {
                //définir un playerpref à 0
                PlayerPrefs.SetInt("Jellybeans", 0);
                //l'achat est refusé: le nombre revient à celui enregistré
                nb_cupcakes = PlayerPrefs.GetInt("Nb_Throw_Lvl1");
            }
            else
            {
                //si le mode poubelle est désactivé
                if (poubelle_on == 0)
                    //soustrait 1 à l'argent du joueur
                    print_jelly = print_jelly - 1;
                //définit un playerpref à la valeur de nb_cupcakes
                PlayerPrefs.SetInt("Nb_Throw_Lvl1", nb_cupcakes);
                //définit un playerpref à la valeur de l'argent du joueur
                PlayerPrefs.SetInt("Jellybeans" , print_jelly);

                //fait changer la valeur du panel d'achat du jeu
                Cupcakes.text = PlayerPrefs.GetInt("Nb_Throw_Lvl1").ToString();
            }

        }

        else if (name == "Squirting Flower")
        {
            //vérifie si poubelle_on est à 0
            if (poubelle_on == 0)
                //ajoute 1 au nb de squirting flowers
                nb_squirting_flowers = nb_squirting_flowers + 1;
            else
                //sinon lui enlève 1
                nb_squirting_flowers = nb_squirting_flowers - 1;

            //si nb_squirting_flowers est supérieur à 10
            if (nb_squirting_flowers > 10)
                //il reste à 10
                nb_squirting_flowers = 10;
            //si nb_squirting_flowers est inférieur à 0
            else if (nb_squirting_flowers < 0)
                //il reste à 0
                nb_squirting_flowers = 0;
            //sinon si c'est un achat et que nb de jellybeans est à 0
            else if (poubelle_on == 0 && PlayerPrefs.GetInt("Jellybeans") == 0)
            {
                //définir un playerpref à 0
                PlayerPrefs.SetInt("Jellybeans", 0);
                //l'achat est refusé: le nombre revient à celui enregistré
                nb_squirting_flowers = PlayerPrefs.GetInt("Nb_Squirt_Lvl1");
            }
            else
            {
                //si le mode poubelle est désactivé
                if (poubelle_on == 0)
                    //soustrait 1 à l'argent du joueur
                    print_jelly = print_jelly - 1;
                //définit un playerpref à la valeur de nb_squirting_flowers
                PlayerPrefs.SetInt("Nb_Squirt_Lvl1", nb_squirting_flowers);
                //définit un playerpref à la valeur de l'argent du joueur
                PlayerPrefs.SetInt("Jellybeans", print_jelly);

                //fait changer la valeur du panel d'achat du jeu
                Squirting_Flowers.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl1").ToString();
            }
            
        }

        else if (name == "Fruit_Pie_Slice")
        {
            //vérifie si poubelle_on est à 0
            if (poubelle_on == 0)
                //ajoute 1 au nb de fruit pie slices
                nb_fruit_pie_slice = nb_fruit_pie_slice + 1;
            else
                //sinon lui enlève 1
                nb_fruit_pie_slice = nb_fruit_pie_slice - 1;

            //si nb_fruit_pie_slice est supérieur à 5
            if (nb_fruit_pie_slice > 5)
                //il reste à 5
                nb_fruit_pie_slice = 5;
            //si nb_fruit_pie_slice est inférieur à 0
            else if (nb_fruit_pie_slice < 0)
                //il reste à 0
                nb_fruit_pie_slice = 0;
            //sinon si c'est un achat et que nb de jellybeans est à 0
            else if (poubelle_on == 0 && PlayerPrefs.GetInt("Jellybeans") == 0)
            {
                //définir un playerpref à 0
                PlayerPrefs.SetInt("Jellybeans", 0);
                //l'achat est refusé: le nombre revient à celui enregistré
                nb_fruit_pie_slice = PlayerPrefs.GetInt("Nb_Throw_Lvl2");
            }
            else
            {
                //si le mode poubelle est désactivé
                if (poubelle_on == 0)
                    //soustrait 1 à l'argent du joueur
                    print_jelly = print_jelly - 1;
                //définit un playerpref à la valeur de nb_fruit_pie_slice
                PlayerPrefs.SetInt("Nb_Throw_Lvl2", nb_fruit_pie_slice);
                //définit un playerpref à la valeur de l'argent du joueur
                PlayerPrefs.SetInt("Jellybeans", print_jelly);

                //fait changer la valeur du panel d'achat du jeu
                Fruit_pie_slice.text = PlayerPrefs.GetInt("Nb_Throw_Lvl2").ToString();
            }

        }

        else if (name == "Squirting_Duck")
        {
            //vérifie si poubelle_on est à 0
            if (poubelle_on == 0)
                //ajoute 1 au nb de squirting ducks
                nb_squirting_duck = nb_squirting_duck + 1;
            else
                //sinon lui enlève 1
                nb_squirting_duck = nb_squirting_duck - 1;

            //si nb_squirting_duck est supérieur à 5
            if (nb_squirting_duck > 5)
                //il reste à 5
                nb_squirting_duck = 5;
            //si nb_squirting_duck est inférieur à 0
            else if (nb_squirting_duck < 0)
                //il reste à 0
                nb_squirting_duck = 0;
            //sinon si c'est un achat et que nb de jellybeans est à 0
            else if (poubelle_on == 0 && PlayerPrefs.GetInt("Jellybeans") == 0)
            {
                //définir un playerpref à 0
                PlayerPrefs.SetInt("Jellybeans", 0);
                //l'achat est refusé: le nombre revient à celui enregistré
                nb_squirting_duck = PlayerPrefs.GetInt("Nb_Squirt_Lvl2");
            }
            else
            {
                //si le mode poubelle est désactivé
                if (poubelle_on == 0)
                    //soustrait 1 à l'argent du joueur
                    print_jelly = print_jelly - 1;
                //définit un playerpref à la valeur de nb_squirting_duck
                PlayerPrefs.SetInt("Nb_Squirt_Lvl2", nb_squirting_duck);
                //définit un playerpref à la valeur de l'argent du joueur
                PlayerPrefs.SetInt("Jellybeans", print_jelly);

                //fait changer la valeur du panel d'achat du jeu
                Squirting_Duck.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl2").ToString();
            }

        }
    }



}
