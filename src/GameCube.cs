/*
 * Picks the NGUI sprite that draws one board cube and sets that sprite's atlas name, depth, alpha,
 * scale and sometimes its rotation and position. The choice depends on the cube's type number, its
 * power-up flags and whether it is selected. SetCubeType first stores the type in _type, then
 * finds the UISprite on the child named Background. Power-up flags are tested before the type;
 * when one is set, the method returns early with a power sprite and never reaches the type switch
 * or the final scaling. Otherwise a large switch maps the type to a sprite name. A closing step
 * scales the sprite, and enlarges and offsets the first stage of three panel types.
 */
using UnityEngine;

public partial class GameCube : MonoBehaviour
{
    /// <summary>
    /// Takes the cube's type number; selected changes the result only for types 1 to 7, and only
    /// when _cubePowerObjEx is null. The method reads the power flags, _cubePowerObjEx and
    /// FlowerCubeType as they stand at call time. Set those first, and call this again whenever
    /// they change if the sprite must follow them.
    /// </summary>
    public void SetCubeType(int type, bool selected = false)
    {
        // _type is written before any early return, so a cube that ends up showing a power sprite
        // still keeps the requested type. The scaling check at the end of the method reads this
        // field rather than the parameter.
        _type = type;

        // Requires a direct child named Background. transform.Find returns null when there is
        // none, and reading gameObject from null throws a NullReferenceException; by then only
        // _type has changed.
        GameObject backGroundObj = transform.Find("Background").gameObject;
        // The as cast gives null instead of throwing when Background has no UISprite, and then the
        // first use of sprite below throws. Every branch of the method writes to this one
        // component.
        UISprite sprite = backGroundObj.GetComponent(typeof(UISprite)) as UISprite;

        // Power flags are checked in a fixed priority: the two super flags first, then row,
        // column, _powerBomb and _powerBomb5. The first true flag wins, so a cube with both
        // _powerDestroyRow and _powerBomb set shows only the row sprite.
        if (_powerDestroyThisType || _powerDestroyAll)
        {
            // Both super flags share one sprite. Power branches never call MakePixelPerfect and
            // return before the localScale assignment at the end, so this sprite keeps whatever
            // scale it already had.
            sprite.spriteName = "CubePowerSuper";
            sprite.depth = CUBE_NORMAL_DEPTH;
            return;
        }
        // Row power draws its sprite at CUBE_NORMAL_DEPTH, like every power branch, then may flip
        // it and returns. A flipped and an unflipped row cube differ only in orientation; nothing
        // else in this method depends on the flip.
        if (_powerDestroyRow)
        {
            sprite.spriteName = "CubePowerRow";
            sprite.depth = CUBE_NORMAL_DEPTH;
            // Unity's integer Random.Range excludes its upper bound, so this yields 1 or 2, and
            // the flip happens on about half of the calls.
            if (Random.Range(1, 3) == 1)
            {
                // Transform.Rotate adds to the current rotation instead of setting it. A second
                // call on the same cube that also rolls 1 turns the sprite back to where it
                // started, so the final orientation depends on every earlier call, not just this
                // one.
                sprite.transform.Rotate(new Vector3(0, 0, 1), 180);
            }
            return;
        }
        // Same handling as the row power, with its own sprite: normal depth, a possible 180-degree
        // turn about the z axis, then an early return. This is reached only when neither super
        // flag nor the row flag is set.
        if (_powerDestroyColum)
        {
            sprite.spriteName = "CubePowerColum";
            sprite.depth = CUBE_NORMAL_DEPTH;
            if (Random.Range(1, 3) == 1)
            {
                sprite.transform.Rotate(new Vector3(0, 0, 1), 180);
            }
            return;
        }

        // _powerBomb is reached only when none of the destroy flags are set. No rotation is
        // applied or reset here, so a bomb sprite keeps any rotation that an earlier row or column
        // call left on this transform.
        if (_powerBomb)
        {
            sprite.spriteName = "CubePowerBomb3";
            sprite.depth = CUBE_NORMAL_DEPTH;
            return;
        }

        // _powerBomb5 has the lowest priority of the power flags: if _powerBomb is also set,
        // CubePowerBomb3 is shown instead.
        if (_powerBomb5)
        {
            sprite.spriteName = "CubePowerBomb5";
            sprite.depth = CUBE_NORMAL_DEPTH;
            return;
        }

        // The negative check makes this a one-time roll: once a value is stored, later calls keep
        // it. The roll happens only on the non-power path, because every power branch has already
        // returned.
        if (_cubeRandomIndex < 0)
        {
            // With integer arguments the upper bound is excluded, so the stored index is 1, 2, 3,
            // 4 or 5, never 6.
            _cubeRandomIndex = Random.Range(1, 6);
        }

        // The switch tests the type parameter, which equals _type at this point. C# rejects
        // duplicate case labels at compile time, so every named constant below differs from the
        // literals 1 to 12, from 790 and from every other constant.
        switch (type)
        {
            // Types 1 to 7 are the only numbered cubes with three looks, each pairing a sprite
            // with its own depth constant. They show a power look when _cubePowerObjEx is set, a
            // selected look when selected is true, and an Off look otherwise.
            case 1:
                {
                    // A non-null _cubePowerObjEx takes precedence over selected, so a powered cube
                    // stays at CUBE_POWER_DEPTH even when selected is true.
                    if (_cubePowerObjEx != null)
                    {
                        sprite.spriteName = "Cube1Power";
                        sprite.depth = CUBE_POWER_DEPTH;
                    }
                    else
                    {
                        // NGUI draws widgets with higher depth over those with lower depth in the
                        // same panel. The depth chosen here, set against CUBE_POWER_DEPTH and
                        // CUBE_NORMAL_DEPTH, decides which cube draws on top where sprites
                        // overlap.
                        if (selected)
                        {
                            sprite.spriteName = "Cube1";
                            sprite.depth = CUBE_SELECT_DEPTH;
                        }
                        else
                        {
                            // The unselected sprite uses the Off suffix. NGUI looks sprites up by
                            // spriteName, so each string must match an atlas entry exactly.
                            sprite.spriteName = "Cube1Off";
                            sprite.depth = CUBE_NORMAL_DEPTH;
                        }
                    }
                }
                break;
            // Worked case: type 2 with selected true and no power object gives Cube2 at
            // CUBE_SELECT_DEPTH. The same call with selected false gives Cube2Off at
            // CUBE_NORMAL_DEPTH.
            case 2:
                {
                    if (_cubePowerObjEx != null)
                    {
                        sprite.spriteName = "Cube2Power";
                        sprite.depth = CUBE_POWER_DEPTH;
                    }
                    else
                    {
                        if (selected)
                        {
                            sprite.spriteName = "Cube2";
                            sprite.depth = CUBE_SELECT_DEPTH;
                        }
                        else
                        {
                            sprite.spriteName = "Cube2Off";
                            sprite.depth = CUBE_NORMAL_DEPTH;
                        }
                    }
                }
                break;
            // Cases 3 to 7 repeat the same three-way choice, and only the digit in the sprite name
            // changes. A new numbered type needs its own case written the same way, or it falls to
            // the default branch.
            case 3:
                {
                    if (_cubePowerObjEx != null)
                    {
                        sprite.spriteName = "Cube3Power";
                        sprite.depth = CUBE_POWER_DEPTH;
                    }
                    else
                    {
                        if (selected)
                        {
                            sprite.spriteName = "Cube3";
                            sprite.depth = CUBE_SELECT_DEPTH;
                        }
                        else
                        {
                            sprite.spriteName = "Cube3Off";
                            sprite.depth = CUBE_NORMAL_DEPTH;
                        }
                    }
                }
                break;
            case 4:
                {
                    if (_cubePowerObjEx != null)
                    {
                        sprite.spriteName = "Cube4Power";
                        sprite.depth = CUBE_POWER_DEPTH;
                    }
                    else
                    {
                        if (selected)
                        {
                            sprite.spriteName = "Cube4";
                            sprite.depth = CUBE_SELECT_DEPTH;
                        }
                        else
                        {
                            sprite.spriteName = "Cube4Off";
                            sprite.depth = CUBE_NORMAL_DEPTH;
                        }
                    }
                }
                break;
            // Worked case: type 5 with a power object and selected true still gives Cube5Power,
            // because the power test comes before the selection test.
            case 5:
                {
                    if (_cubePowerObjEx != null)
                    {
                        sprite.spriteName = "Cube5Power";
                        sprite.depth = CUBE_POWER_DEPTH;
                    }
                    else
                    {
                        if (selected)
                        {
                            sprite.spriteName = "Cube5";
                            sprite.depth = CUBE_SELECT_DEPTH;
                        }
                        else
                        {
                            sprite.spriteName = "Cube5Off";
                            sprite.depth = CUBE_NORMAL_DEPTH;
                        }
                    }
                }
                break;
            // Worked case: type 6 with no power object and selected false gives Cube6Off at
            // CUBE_NORMAL_DEPTH, the same depth that every special type below uses.
            case 6:
                {
                    if (_cubePowerObjEx != null)
                    {
                        sprite.spriteName = "Cube6Power";
                        sprite.depth = CUBE_POWER_DEPTH;
                    }
                    else
                    {
                        if (selected)
                        {
                            sprite.spriteName = "Cube6";
                            sprite.depth = CUBE_SELECT_DEPTH;
                        }
                        else
                        {
                            sprite.spriteName = "Cube6Off";
                            sprite.depth = CUBE_NORMAL_DEPTH;
                        }
                    }
                }
                break;
            // Type 7 is the last numbered type with selected and power looks. Every listed type
            // after it ignores both selected and _cubePowerObjEx.
            case 7:
                {
                    if (_cubePowerObjEx != null)
                    {
                        sprite.spriteName = "Cube7Power";
                        sprite.depth = CUBE_POWER_DEPTH;
                    }
                    else
                    {
                        if (selected)
                        {
                            sprite.spriteName = "Cube7";
                            sprite.depth = CUBE_SELECT_DEPTH;
                        }
                        else
                        {
                            sprite.spriteName = "Cube7Off";
                            sprite.depth = CUBE_NORMAL_DEPTH;
                        }
                    }
                }
                break;
            // Special types from here on use CUBE_NORMAL_DEPTH and call MakePixelPerfect only
            // after the sprite name is set, so it works from the new sprite. The localScale
            // assignment after the switch still runs after it.
            case CUBE_TYPE_BUG:
                {
                    sprite.spriteName = "CubeBug";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();

                    // The bug type is the only case that also changes state outside the sprite, by
                    // setting OutputNum to 1. No other branch here resets OutputNum, so a cube
                    // later given a different type keeps that value.
                    OutputNum = 1;
                }
                break;
            // The sprite name and the type constant need not share a word, since only this case
            // label ties them together; renaming either one does not affect the other.
            case CUBE_TYPE_BONUS_LEVEL_2_PIG:
                {
                    sprite.spriteName = "FruitPig";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // The enemy labels appear in the order 3, 2, 1. Case order has no effect on which
            // label matches.
            case CUBE_TYPE_ENEMY_3:
                {
                    sprite.spriteName = "CubeEnemy3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_ENEMY_2:
                {
                    sprite.spriteName = "CubeEnemy2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_ENEMY_1:
                {
                    sprite.spriteName = "CubeEnemy1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Egg constants 1 to 4 each map to their own sprite, so moving a cube from one egg
            // constant to another means calling this method again with the new constant.
            case CUBE_TYPE_OBJ_EGG_1:
                {
                    sprite.spriteName = "cubeEgg1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_EGG_2:
                {
                    sprite.spriteName = "cubeEgg2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_EGG_3:
                {
                    sprite.spriteName = "cubeEgg3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_EGG_4:
                {
                    sprite.spriteName = "cubeEgg4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // These bomb cube types are separate from the _powerBomb and _powerBomb5 flags. They
            // are chosen by the type number and are reached only when every power flag is false.
            case CUBE_TYPE_BOMB_1:
                {
                    sprite.spriteName = "CubeBomb1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_BOMB_2:
                {
                    sprite.spriteName = "CubeBomb2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_BOMB_3:
                {
                    sprite.spriteName = "CubeBomb3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // CUBE_TYPE_BOMB_5 and the _powerBomb5 flag show different sprites: CubeBomb5 here and
            // CubePowerBomb5 above. Which one appears depends on whether the flag is set, not on
            // the type.
            case CUBE_TYPE_BOMB_5:
                {
                    sprite.spriteName = "CubeBomb5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Pumpkin names begin with a lowercase cube prefix, like the egg names. Atlas lookups
            // use the exact string, so that case must be kept when adding stages.
            case CUBE_TYPE_OBJ_PUMPKIN_1:
                {
                    sprite.spriteName = "cubePumpkin1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_PUMPKIN_2:
                {
                    sprite.spriteName = "cubePumpkin2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_PUMPKIN_3:
                {
                    sprite.spriteName = "cubePumpkin3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_PUMPKIN_4:
                {
                    sprite.spriteName = "cubePumpkin4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Only three honey pot constants exist, so this set runs from CubeHoneyPot1 to
            // CubeHoneyPot3.
            case CUBE_TYPE_OBJ_HONEY_POT_1:
                {
                    sprite.spriteName = "CubeHoneyPot1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_HONEY_POT_2:
                {
                    sprite.spriteName = "CubeHoneyPot2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_HONEY_POT_3:
                {
                    sprite.spriteName = "CubeHoneyPot3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Cloud wall sprite names drop the Cube prefix that most other names carry. Each of
            // the three constants maps to its own numbered wall sprite.
            case CUBE_TYPE_OBJ_CLOUD_WALL_1:
                {
                    sprite.spriteName = "CloudWall1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CLOUD_WALL_2:
                {
                    sprite.spriteName = "CloudWall2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CLOUD_WALL_3:
                {
                    sprite.spriteName = "CloudWall3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // The literals 8 to 12 select the five mushroom sprites, 8 giving CubeMushroom1 and 12
            // giving CubeMushroom5. Unlike 1 to 7, they have no selected or power looks.
            case 8:
                {
                    sprite.spriteName = "CubeMushroom1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case 9:
                {
                    sprite.spriteName = "CubeMushroom2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case 10:
                {
                    sprite.spriteName = "CubeMushroom3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case 11:
                {
                    sprite.spriteName = "CubeMushroom4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case 12:
                {
                    sprite.spriteName = "CubeMushroom5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Flower types build their sprite name from two values: the type sets the trailing
            // digit and FlowerCubeType sets the middle part. FlowerCubeType must be assigned
            // before this call for the right variant to show.
            case CUBE_TYPE_OBJ_FLOWER_1:
                {
                    switch (FlowerCubeType)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            // Worked case: FlowerCubeType 4 with CUBE_TYPE_OBJ_FLOWER_1
                            // concatenates the int into CubeFlower_4_1.
                            sprite.spriteName = "CubeFlower_" + FlowerCubeType + "_1";
                            break;
                        default:
                            // Any FlowerCubeType outside 1 to 6, including 0, 7 or a negative
                            // value, uses the universal variant.
                            sprite.spriteName = "CubeFlower_universal_1";
                            break;
                    }
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Same inner switch as the first flower constant, but ending in _2. For example,
            // FlowerCubeType 6 gives CubeFlower_6_2, and FlowerCubeType 9 gives
            // CubeFlower_universal_2.
            case CUBE_TYPE_OBJ_FLOWER_2:
                {
                    switch (FlowerCubeType)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            sprite.spriteName = "CubeFlower_" + FlowerCubeType + "_2";
                            break;
                        default:
                            sprite.spriteName = "CubeFlower_universal_2";
                            break;
                    }
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // The inner switch is copied for each flower constant, so a new FlowerCubeType value
            // must be added to all three inner switches to get its own sprite.
            case CUBE_TYPE_OBJ_FLOWER_3:
                {
                    switch (FlowerCubeType)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            sprite.spriteName = "CubeFlower_" + FlowerCubeType + "_3";
                            break;
                        default:
                            sprite.spriteName = "CubeFlower_universal_3";
                            break;
                    }
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // The diamond has a single sprite with no alpha change and no extra scaling beyond the
            // common 80 by 80 set after the switch.
            case CUBE_TYPE_DIAMOND_1:
                {
                    sprite.spriteName = "CubeDiamond";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // The first bowling constant is the only visible bowling one. After the switch it is
            // scaled to two tiles each way and shifted half a tile. Constants 2 to 4 below share
            // its sprite name but are hidden.
            case CUBE_TYPE_PANEL_BOWLING_1:
                {
                    sprite.spriteName = "CubeBowling";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_PANEL_BOWLING_2:
                {
                    sprite.spriteName = "CubeBowling";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                    // Alpha 0 hides the sprite but keeps the component, so this cube stays in
                    // place, invisible. It also keeps the plain 80 by 80 scale, because only the
                    // first constant is enlarged.
                    sprite.alpha = 0;
                }
                break;
            case CUBE_TYPE_PANEL_BOWLING_3:
                {
                    sprite.spriteName = "CubeBowling";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                    sprite.alpha = 0;
                }
                break;
            case CUBE_TYPE_PANEL_BOWLING_4:
                {
                    sprite.spriteName = "CubeBowling";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                    sprite.alpha = 0;
                }
                break;
            // Pan panels follow the bowling layout: constant 1 is visible and enlarged after the
            // switch, and constants 2 to 4 reuse CubePanBase with alpha 0.
            case CUBE_TYPE_PANEL_PAN_1:
                {
                    sprite.spriteName = "CubePanBase";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_PANEL_PAN_2:
                {
                    sprite.spriteName = "CubePanBase";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                    sprite.alpha = 0;
                }
                break;
            case CUBE_TYPE_PANEL_PAN_3:
                {
                    sprite.spriteName = "CubePanBase";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                    sprite.alpha = 0;
                }
                break;
            case CUBE_TYPE_PANEL_PAN_4:
                {
                    sprite.spriteName = "CubePanBase";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                    sprite.alpha = 0;
                }
                break;
            // Bear panels repeat the same split, and CubeBear is shown only for the first
            // constant.
            case CUBE_TYPE_PANEL_BEAR_1:
                {
                    sprite.spriteName = "CubeBear";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_PANEL_BEAR_2:
                {
                    sprite.spriteName = "CubeBear";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                    // Nothing in this method sets alpha back above 0, so a sprite hidden here
                    // stays hidden if the same cube is later given another type.
                    sprite.alpha = 0;
                }
                break;
            case CUBE_TYPE_PANEL_BEAR_3:
                {
                    sprite.spriteName = "CubeBear";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                    sprite.alpha = 0;
                }
                break;
            case CUBE_TYPE_PANEL_BEAR_4:
                {
                    sprite.spriteName = "CubeBear";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                    sprite.alpha = 0;
                }
                break;
            // Eggy panels differ from the other panels: all four constants stay visible and none
            // is enlarged. The first uses the pot sprite, and the rest use CubeEggy-1 to
            // CubeEggy-3.
            case CUBE_TYPE_PANEL_EGGY_1:
                {
                    sprite.spriteName = "CubeEggyPot";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_PANEL_EGGY_2:
                {
                    sprite.spriteName = "CubeEggy-1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_PANEL_EGGY_3:
                {
                    sprite.spriteName = "CubeEggy-2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_PANEL_EGGY_4:
                {
                    sprite.spriteName = "CubeEggy-3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // The literal 790 shares the windmill branch, so both values show the empty windmill
            // sprite.
            case CUBE_TYPE_OBJ_WINDMILL_1:
            case 790:
                {
                    sprite.spriteName = "CubeWindmill-empty";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // The bonus hat type uses one universal sprite, while each of the six hat constants
            // below has its own numbered sprite.
            case CUBE_TYPE_BONUS_LEVEL_3_HAT:
                {
                    sprite.spriteName = "CubeHat_universal";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_HAT_1:
                {
                    sprite.spriteName = "CubeHat_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_HAT_2:
                {
                    sprite.spriteName = "CubeHat_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_HAT_3:
                {
                    sprite.spriteName = "CubeHat_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_HAT_4:
                {
                    sprite.spriteName = "CubeHat_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_HAT_5:
                {
                    sprite.spriteName = "CubeHat_5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_HAT_6:
                {
                    sprite.spriteName = "CubeHat_6";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Two UFO constants, each mapped to its own numbered sprite.
            case CUBE_TYPE_OBJ_UFO_1:
                {
                    sprite.spriteName = "CubeUFO_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_UFO_2:
                {
                    sprite.spriteName = "CubeUFO_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Piggy constants 1 to 3 map to CubePiggy1 to CubePiggy3.
            case CUBE_TYPE_OBJ_PIGGY_1:
                {
                    sprite.spriteName = "CubePiggy1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_PIGGY_2:
                {
                    sprite.spriteName = "CubePiggy2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_PIGGY_3:
                {
                    sprite.spriteName = "CubePiggy3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // The ball spot and the ball are separate types with separate sprites. A cube switches
            // between them by calling this method again with the other constant.
            case CUBE_TYPE_OBJ_BALL_SPOT:
                {
                    sprite.spriteName = "CubeBallSpot";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_BALL:
                {
                    sprite.spriteName = "CubeBall";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Candy boxes use four sprites with one index each, unlike the candy pots below, which
            // use two indices.
            case CUBE_TYPE_OBJ_CANDY_BOX_1:
                {
                    sprite.spriteName = "CubeCandyBox1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_BOX_2:
                {
                    sprite.spriteName = "CubeCandyBox2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_BOX_3:
                {
                    sprite.spriteName = "CubeCandyBox3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_BOX_4:
                {
                    sprite.spriteName = "CubeCandyBox4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Candy pot constants form a grid: the first number runs 1 to 6 and the second 1 to 4,
            // 24 cases in all. No name is built at run time; for example,
            // CUBE_TYPE_OBJ_CANDY_POT_3_2 maps to CubeCandyPot_3_2 through its own explicit case.
            case CUBE_TYPE_OBJ_CANDY_POT_1_1:
                {
                    sprite.spriteName = "CubeCandyPot_1_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_1_2:
                {
                    sprite.spriteName = "CubeCandyPot_1_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_1_3:
                {
                    sprite.spriteName = "CubeCandyPot_1_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_1_4:
                {
                    sprite.spriteName = "CubeCandyPot_1_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_2_1:
                {
                    sprite.spriteName = "CubeCandyPot_2_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_2_2:
                {
                    sprite.spriteName = "CubeCandyPot_2_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_2_3:
                {
                    sprite.spriteName = "CubeCandyPot_2_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_2_4:
                {
                    sprite.spriteName = "CubeCandyPot_2_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_3_1:
                {
                    sprite.spriteName = "CubeCandyPot_3_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_3_2:
                {
                    sprite.spriteName = "CubeCandyPot_3_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_3_3:
                {
                    sprite.spriteName = "CubeCandyPot_3_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_3_4:
                {
                    sprite.spriteName = "CubeCandyPot_3_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_4_1:
                {
                    sprite.spriteName = "CubeCandyPot_4_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_4_2:
                {
                    sprite.spriteName = "CubeCandyPot_4_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_4_3:
                {
                    sprite.spriteName = "CubeCandyPot_4_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_4_4:
                {
                    sprite.spriteName = "CubeCandyPot_4_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_5_1:
                {
                    sprite.spriteName = "CubeCandyPot_5_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_5_2:
                {
                    sprite.spriteName = "CubeCandyPot_5_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_5_3:
                {
                    sprite.spriteName = "CubeCandyPot_5_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_5_4:
                {
                    sprite.spriteName = "CubeCandyPot_5_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_6_1:
                {
                    sprite.spriteName = "CubeCandyPot_6_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_6_2:
                {
                    sprite.spriteName = "CubeCandyPot_6_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_6_3:
                {
                    sprite.spriteName = "CubeCandyPot_6_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_CANDY_POT_6_4:
                {
                    sprite.spriteName = "CubeCandyPot_6_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Soap and washer are single-sprite types with the common depth and sizing.
            case CUBE_TYPE_OBJ_SOAP:
                {
                    sprite.spriteName = "CubeSoap";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_WASHER:
                {
                    sprite.spriteName = "CubeWasher";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Normal foam constants 1 to 6 map to the CubeFoam_normal_ sprites with the same
            // digit.
            case CUBE_TYPE_OBJ_FOAM_1_NORMAL:
                {
                    sprite.spriteName = "CubeFoam_normal_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_2_NORMAL:
                {
                    sprite.spriteName = "CubeFoam_normal_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_3_NORMAL:
                {
                    sprite.spriteName = "CubeFoam_normal_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_4_NORMAL:
                {
                    sprite.spriteName = "CubeFoam_normal_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_5_NORMAL:
                {
                    sprite.spriteName = "CubeFoam_normal_5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_6_NORMAL:
                {
                    sprite.spriteName = "CubeFoam_normal_6";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Foam X_Y constants cover 1 to 6 in both positions, 36 explicit cases. Each maps to
            // the sprite with the same two numbers; for example, CUBE_TYPE_OBJ_FOAM_4_5 maps to
            // CubeFoam_4_5.
            case CUBE_TYPE_OBJ_FOAM_1_1:
                {
                    sprite.spriteName = "CubeFoam_1_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_1_2:
                {
                    sprite.spriteName = "CubeFoam_1_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_1_3:
                {
                    sprite.spriteName = "CubeFoam_1_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_1_4:
                {
                    sprite.spriteName = "CubeFoam_1_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_1_5:
                {
                    sprite.spriteName = "CubeFoam_1_5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_1_6:
                {
                    sprite.spriteName = "CubeFoam_1_6";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_2_1:
                {
                    sprite.spriteName = "CubeFoam_2_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_2_2:
                {
                    sprite.spriteName = "CubeFoam_2_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_2_3:
                {
                    sprite.spriteName = "CubeFoam_2_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_2_4:
                {
                    sprite.spriteName = "CubeFoam_2_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_2_5:
                {
                    sprite.spriteName = "CubeFoam_2_5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_2_6:
                {
                    sprite.spriteName = "CubeFoam_2_6";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_3_1:
                {
                    sprite.spriteName = "CubeFoam_3_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_3_2:
                {
                    sprite.spriteName = "CubeFoam_3_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_3_3:
                {
                    sprite.spriteName = "CubeFoam_3_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_3_4:
                {
                    sprite.spriteName = "CubeFoam_3_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_3_5:
                {
                    sprite.spriteName = "CubeFoam_3_5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_3_6:
                {
                    sprite.spriteName = "CubeFoam_3_6";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_4_1:
                {
                    sprite.spriteName = "CubeFoam_4_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_4_2:
                {
                    sprite.spriteName = "CubeFoam_4_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_4_3:
                {
                    sprite.spriteName = "CubeFoam_4_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_4_4:
                {
                    sprite.spriteName = "CubeFoam_4_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_4_5:
                {
                    sprite.spriteName = "CubeFoam_4_5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_4_6:
                {
                    sprite.spriteName = "CubeFoam_4_6";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_5_1:
                {
                    sprite.spriteName = "CubeFoam_5_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_5_2:
                {
                    sprite.spriteName = "CubeFoam_5_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_5_3:
                {
                    sprite.spriteName = "CubeFoam_5_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_5_4:
                {
                    sprite.spriteName = "CubeFoam_5_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_5_5:
                {
                    sprite.spriteName = "CubeFoam_5_5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_5_6:
                {
                    sprite.spriteName = "CubeFoam_5_6";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_6_1:
                {
                    sprite.spriteName = "CubeFoam_6_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_6_2:
                {
                    sprite.spriteName = "CubeFoam_6_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_6_3:
                {
                    sprite.spriteName = "CubeFoam_6_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_6_4:
                {
                    sprite.spriteName = "CubeFoam_6_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_6_5:
                {
                    sprite.spriteName = "CubeFoam_6_5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_6_6:
                {
                    sprite.spriteName = "CubeFoam_6_6";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Each of the six fixed foam constants has its own sprite. Copy the exact string when
            // adding a case, because lookups are by exact name.
            case CUBE_TYPE_OBJ_FOAM_FIX_1:
                {
                    sprite.spriteName = "CubeFoam_Fix1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_FIX_2:
                {
                    sprite.spriteName = "CubeFoam_Fix2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_FIX_3:
                {
                    sprite.spriteName = "CubeFoam_Fix3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_FIX_4:
                {
                    sprite.spriteName = "CubeFoam_Fix4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_FIX_5:
                {
                    sprite.spriteName = "CubeFoam_Fix5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_FIX_6:
                {
                    sprite.spriteName = "CubeFoam_Fix_6";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // The second fixed foam set, Fix2_1 to Fix2_6, is the last group of listed types.
            case CUBE_TYPE_OBJ_FOAM_FIX_2_1:
                {
                    sprite.spriteName = "CubeFoam_Fix2_1";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_FIX_2_2:
                {
                    sprite.spriteName = "CubeFoam_Fix2_2";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_FIX_2_3:
                {
                    sprite.spriteName = "CubeFoam_Fix2_3";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_FIX_2_4:
                {
                    sprite.spriteName = "CubeFoam_Fix2_4";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_FIX_2_5:
                {
                    sprite.spriteName = "CubeFoam_Fix2_5";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            case CUBE_TYPE_OBJ_FOAM_FIX_2_6:
                {
                    sprite.spriteName = "CubeFoam_Fix2_6";
                    sprite.depth = CUBE_NORMAL_DEPTH;
                    sprite.MakePixelPerfect();
                }
                break;
            // Any type that matches no label above reaches this branch.
            default:
                {
                    // Unity's Destroy on a component removes only this UISprite, not the
                    // Background object. The removal waits until the end of the current frame, so
                    // sprite.transform can still be used in the lines below.
                    Destroy(sprite);
                }
                break;
        }
        // Every path that reaches this line gets a fixed 80 by 80 scale, the default branch
        // included. Power cubes never get it, because they returned earlier.
        sprite.transform.localScale = new Vector3(80, 80, 1);
        // Only the first constant of the bowling, pan and bear panels is enlarged. Their hidden
        // constants 2 to 4 and the eggy panels keep the 80 by 80 scale set just above.
        if (_type == CUBE_TYPE_PANEL_BOWLING_1 || _type == CUBE_TYPE_PANEL_PAN_1 || _type == CUBE_TYPE_PANEL_BEAR_1)
        {
            // Worked case: with tileWidth 80 and tileHeight 80, the sprite becomes 160 by 160, two
            // tiles in each direction.
            sprite.transform.localScale = new Vector3(GameEngine.GetInstance().tileWidth * 2, GameEngine.GetInstance().tileHeight * 2, 1);
            // The offset is added to the current localPosition, moving the sprite half a tile
            // along positive x and y; with 80-pixel tiles it moves by 40 on each axis. Each
            // further call for one of these types adds another offset, because nothing resets the
            // position first.
            sprite.transform.localPosition =
            new Vector3(sprite.transform.localPosition.x + GameEngine.GetInstance().tileWidth / 2, sprite.transform.localPosition.y + GameEngine.GetInstance().tileHeight / 2,
            sprite.transform.localPosition.z);
        }
    }
}
