/*
 * Holds ten fixed word lists, one per word journey category, each with ten uppercase words. Start
 * builds the lists, and UI_Manager.f_levelButtonClicked points wordArray at one of them. The
 * category fields stay null until this Start has run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class wordJourneyGameManager : MonoBehaviour
{
	public string[] wordArray;
	public string[] countryArray, movieArray, videoGameArray, animalArray, fruitArray, superheroArray, brandArray, citiesArray, sportsArray, elementArray;
	public UI_Manager uiManager;
	public EventSystem ev;
	public AudioManager audioManager;
	public GameManager gmManager;

	// Start is called before the first frame update
	void Start()
	{
		// Starts as ten null entries; f_levelButtonClicked replaces the reference with a category
		// array instead of filling it.
		wordArray = new string[10];

		// Assigning these in Start overwrites any lists set in the Inspector.
		countryArray = new string[10] { "INDIA", "AUSTRALIA", "GERMANY", "THAILAND", "ROMANIA", "ISRAEL", "SINGAPORE", "DENMARK", "MEXICO", "PORTUGAL" };
		movieArray = new string[10] { "GODZILLA", "GODFATHER", "TERMINATOR", "AVATAR", "TWILIGHT", "GLADIATOR", "INCEPTION", "TITANIC", "GHOSTBUSTERS", "SCARFACE" };
		superheroArray = new string[10] { "SPIDERMAN", "BATMAN", "SUPERMAN", "WOLVERINE", "DEADPOOL", "DAREDEVIL", "AQUAMAN", "HAWKEYE", "PHOENIX", "CYCLOPS" };
		fruitArray = new string[10] { "WATERMELON", "BLACKCURRANT", "ORANGE", "GRAPEFRUIT", "GUAVA", "APRICOT", "LYCHEE", "MANGO", "PAPAYA", "POMEGRANATE" };
		sportsArray = new string[10] { "CRICKET", "FOOTBALL", "BASKETBALL", "BADMINTON", "RUGBY", "TENNIS", "HOCKEY", "BASEBALL", "ARCHERY", "VOLLEYBALL" };
		brandArray = new string[10] { "GOOGLE", "MICROSOFT", "FACEBOOK", "AMAZON", "SAMSUNG", "GILETTE", "ACCENTURE", "ADIDAS", "HYUNDAI", "UBISOFT" };
		citiesArray = new string[10] { "BENGALURU", "LONDON", "MOSCOW", "DUBAI", "SYDNEY", "BANGKOK", "PRAGUE", "TOKYO", "VENICE", "MIAMI" };
		elementArray = new string[10] { "CARBON", "OXYGEN", "NITROGEN", "CALCIUM", "SODIUM", "CHLORINE", "COPPER", "FLUORINE", "HYDROGEN", "MANGANESE" };
		animalArray = new string[10] { "ELEPHANT", "MONKEY", "DOLPHIN", "BUFFALO", "CROCODILE", "DONKEY", "SQUIRREL", "GORILLA", "HEDGEHOG", "OCTOPUS" };
		videoGameArray = new string[10] { "OVERWATCH", "MARIO", "BIOSHOCK", "CONTRA", "CRYSIS", "HITMAN", "SKYRIM", "PACMAN", "MINECRAFT", "PORTAL" };
	}
}
