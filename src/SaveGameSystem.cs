/*
 * Writes each SaveGame as XML to its own file, the name plus .sav, under persistentDataPath.
 * LoadGame returns null when that file does not exist.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;

// Guarda cada partida en un fichero propio bajo Application.persistentDataPath.
public static class SaveGameSystem {

	public static bool SaveGame(SaveGame saveGame, string name) {
		// File.Create replaces any earlier save with the same name.
		using (FileStream fichero = File.Create(Ruta(name))) {
			new XmlSerializer(typeof(SaveGame)).Serialize(fichero, saveGame);
		}
		return true;
	}

	public static SaveGame LoadGame(string name) {
		if (!File.Exists(Ruta(name))) {
			return null;
		}
		using (FileStream fichero = File.OpenRead(Ruta(name))) {
			return (SaveGame) new XmlSerializer(typeof(SaveGame)).Deserialize(fichero);
		}
	}

	static string Ruta(string name) {
		return Path.Combine(Application.persistentDataPath, name + ".sav");
	}
}
