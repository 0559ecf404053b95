/*
 * Handles keyboard menus for several screens, chosen each frame by myGame.levelNmr: 1 is a
 * three-option main menu, 2 a four-option planet menu, 3 a one-button score screen, and 7 another
 * four-option menu; other values take no input. A and D step a 1-based selection that wraps
 * around. C confirms the selection by loading a .tmx level through myGame.LoadLevel and setting
 * levelNmr, so the next frame runs the matching case. Each screen has its own Pointer, moved to
 * the selected option's screen position.
 */
using GXPEngine;

public class MenuControls : GameObject
{  
    MyGame myGame;

    /// <summary>
    /// One pointer per menu screen, created once and reused on every visit.
    /// </summary>
    Pointer myPointer1;
    Pointer myPointer2;
    Pointer myPointer3;
    Pointer myPointer7;

    Sound navigateSound;
    Sound clickSound;


    /// <summary>
    /// Selected option for each screen, 1-based; kept in fields so the choice survives between
    /// frames.
    /// </summary>
    int selectNmr1 = 1;
    int selectNmr2 = 1;
    int selectNmr7 = 1;

    public MenuControls(MyGame pMyGame) : base(false) 
    {
        myGame = pMyGame;
        navigateSound = new Sound("SFX/menu_navigate.wav");
        clickSound = new Sound("SFX/menu_click.wav");

        myPointer1 = new Pointer();
        myPointer2 = new Pointer();
        myPointer3 = new Pointer();
        myPointer7 = new Pointer();
    }

    private void MenuNavigation()
    {
        switch (myGame.levelNmr)
        {
            case 1:

                // Runs every frame while on this screen, attaching the pointer each time.
                AddChild(myPointer1);

                // GetKeyDown fires once per press, so holding a key moves only one step.
                if (Input.GetKeyDown(Key.A))
                {
                    selectNmr1--;
                    navigateSound.Play(false, 0, 0.3f);
                }

                if (Input.GetKeyDown(Key.D))
                {
                    selectNmr1++;
                    navigateSound.Play(false, 0, 0.3f);
                }


                // The confirm checks come before the wrap-around, so the 0 written here becomes 3
                // at the wrap below in the same frame, and the main menu reopens with the third
                // option selected.
                if (Input.GetKeyDown(Key.C) && selectNmr1 == 1)
                {
                    clickSound.Play(false, 0, 0.3f);
                    myGame.LoadLevel("Levels/planet_menu_screen.tmx");
                    selectNmr1 = 0;
                    // levelNmr must match the loaded file, because it alone picks which case
                    // handles input on the next frame.
                    myGame.levelNmr = 2;
                }


                if (Input.GetKeyDown(Key.C) && selectNmr1 == 2)
                {
                    clickSound.Play(false, 0, 0.3f);
                    myGame.LoadLevel("Levels/score_screen.tmx"); 
                    selectNmr1 = 0;
                    myGame.levelNmr = 3;
                }

                if (Input.GetKeyDown(Key.C) && selectNmr1 == 3)
                {
                    clickSound.Play(false, 0, 0.3f);
                    // Destroys the game object at the end of the frame instead of loading a level.
                    myGame.LateDestroy();
                }

                // Wrap: past 3 goes to 1, and below 1 goes to 3.
                if ( selectNmr1 > 3)
                {
                    selectNmr1 = 1;
                }

                if (selectNmr1 < 1)
                {
                    selectNmr1 = 3;
                }

                // Pointer screen coordinates for each of the three options.
                if (selectNmr1 == 1)
                {
                    myPointer1.SetPointerXY(880, 390);
                }
                if (selectNmr1 == 2)
                {
                    myPointer1.SetPointerXY(900, 530);
                }
                if (selectNmr1 == 3)
                {
                    myPointer1.SetPointerXY(880, 670);
                }

                break;


            case 2:

                AddChild(myPointer2);

                if (Input.GetKeyDown(Key.A))
                {
                    selectNmr2--;
                    navigateSound.Play(false, 0, 0.3f);
                }

                if (Input.GetKeyDown(Key.D))
                {
                    selectNmr2++;
                    navigateSound.Play(false, 0, 0.3f);
                }


                // Options 1 to 3 load the three playable levels and set levelNmr to 4, 5 or 6,
                // which have no case here, so menu input stops.
                if (Input.GetKeyDown(Key.C) && selectNmr2 == 1)
                {
                    clickSound.Play(false, 0, 0.3f);
                    myGame.LoadLevel("Levels/level_1.tmx");
                    selectNmr2 = 0;
                    myGame.levelNmr = 4;
                }


                if (Input.GetKeyDown(Key.C) && selectNmr2 == 2)
                {
                    clickSound.Play(false, 0, 0.3f);
                    myGame.LoadLevel("Levels/level_2.tmx"); 
                    selectNmr2 = 0;
                    myGame.levelNmr = 5;
                }

                if (Input.GetKeyDown(Key.C) && selectNmr2 == 3)
                {
                    clickSound.Play(false, 0, 0.3f);
                    myGame.LoadLevel("Levels/level_3.tmx");
                    selectNmr2 = 0;
                    myGame.levelNmr = 6;
                }

                // Option 4 returns to the main menu; after the wrap below, selectNmr2 is left at 4
                // for the next visit.
                if (Input.GetKeyDown(Key.C) && selectNmr2 == 4)
                {
                    clickSound.Play(false, 0, 0.3f);
                    myGame.LoadLevel("Levels/menu_screen.tmx");
                    selectNmr2 = 0;
                    myGame.levelNmr = 1;
                }

                if (selectNmr2 > 4)
                {
                    selectNmr2 = 1;
                }

                if (selectNmr2 < 1)
                {
                    selectNmr2 = 4;
                }

                // Three options sit in one row at y 630, with the back option lower at 790.
                if (selectNmr2 == 1)
                {
                    myPointer2.SetPointerXY(500, 630);
                }
                if (selectNmr2 == 2)
                {
                    myPointer2.SetPointerXY(945, 630);
                }
                if (selectNmr2 == 3)
                {
                    myPointer2.SetPointerXY(1310, 630);
                }
                if (selectNmr2 == 4)
                {
                    myPointer2.SetPointerXY(895, 790);
                }
                break;


            case 3:
                AddChild(myPointer3);

                // A single fixed position; C is the only input on this screen.
                myPointer3.SetPointerXY(895, 790);

                if (Input.GetKeyDown(Key.C))
                {
                    clickSound.Play(false , 0, 0.3f);
                    myGame.LoadLevel("Levels/menu_screen.tmx");
                }
                break;


            // Four options: planet menu, score screen, main menu and quit, with the same A/D/C
            // scheme as the main menu.
            case 7:
                AddChild(myPointer7);

                if (Input.GetKeyDown(Key.A))
                {
                    selectNmr7--;
                    navigateSound.Play(false , 0, 0.3f);
                }

                if (Input.GetKeyDown(Key.D))
                {
                    selectNmr7++;
                    navigateSound.Play(false , 0, 0.3f);
                }


                // As in case 1, the 0 written on confirm wraps to 4 below, so this screen reopens
                // on its last option.
                if (Input.GetKeyDown(Key.C) && selectNmr7 == 1)
                {
                    clickSound.Play(false, 0, 0.3f);
                    myGame.LoadLevel("Levels/planet_menu_screen.tmx");
                    selectNmr7 = 0;
                    myGame.levelNmr = 2;
                }


                if (Input.GetKeyDown(Key.C) && selectNmr7 == 2)
                {
                    clickSound.Play(false, 0, 0.3f);
                    myGame.LoadLevel("Levels/score_screen.tmx");
                    selectNmr7 = 0;
                    myGame.levelNmr = 3;
                }

                if (Input.GetKeyDown(Key.C) && selectNmr7 == 3)
                {
                    clickSound.Play(false, 0, 0.3f);
                    myGame.LoadLevel("Levels/menu_screen.tmx");
                    selectNmr7 = 0;
                    myGame.levelNmr = 1;
                }

                if (Input.GetKeyDown(Key.C) && selectNmr7 == 4)
                {
                    clickSound.Play(false, 0, 0.3f);
                    // Quits the same way as the main menu's third option.
                    myGame.LateDestroy();
                }

                if (selectNmr7 > 4)
                {
                    selectNmr7 = 1;
                }

                if (selectNmr7 < 1)
                {
                    selectNmr7 = 4;
                }

                // The options stack downward from y 410 to 620.
                if (selectNmr7 == 1)
                {
                    myPointer7.SetPointerXY(1000, 410);
                }
                if (selectNmr7 == 2)
                {
                    myPointer7.SetPointerXY(910, 478);
                }
                if (selectNmr7 == 3)
                {
                    myPointer7.SetPointerXY(885, 550);
                }
                if (selectNmr7 == 4)
                {
                    myPointer7.SetPointerXY(880, 620);
                }

                break;

            default:
                break;
        }
    }


    /// <summary>
    /// All menu handling runs from the engine's per-frame Update.
    /// </summary>
    private void Update()
    {
        MenuNavigation();
    }

}
