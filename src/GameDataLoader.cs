/*
 * Single shared holder of the player's game data, saved to and read from PlayerPrefs as the text
 * of ConfigDataReader.ToString under the file key, "defprofile" by default.
 */
using UnityEngine;


public class GameDataLoader
{

protected ConfigDataReader gamedata=new ConfigDataReader();

static GameDataLoader dataloader=new GameDataLoader();

public static GameDataLoader obj()
{
  return dataloader;
}

public ConfigDataReader getGameData()
{
  return dataloader.gamedata;
}

public void storeGameData(string file)
{
	PlayerPrefs.SetString(file,gamedata.ToString());
}

public void restoreGameData(string file)
{
    // Parses into the existing data, so saved keys overwrite and others stay.
    gamedata.parseConfigData(PlayerPrefs.GetString(file));
}

public void resetProfile(string file)
{
	// Replaces the object, so references from earlier getGameData calls keep the old data.
	gamedata=new ConfigDataReader();
	storeGameData(file);
}

public void storeGameData()
{
	storeGameData("defprofile");
}

public void restoreGameData()
{
    restoreGameData("defprofile");
}

public void resetProfile()
{
	resetProfile("defprofile");
}
}
