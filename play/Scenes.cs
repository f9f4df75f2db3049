// The build list, as the scripts load it: 0 "title", 1 "menu", 2 "game", 3 "admobscene". Each
// scene's objects are made in code with their fields set as the Inspector would; textures are
// blank placeholders named after their field.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    // The water's surface, where MainBoat puts the click marker.
    const float Water = -23f;

    public static void Register()
    {
        Engine.SetLevels(("title", TitleScene), ("menu", MenuScene), ("game", GameScene), ("admobscene", AdScene));
    }

    static void TitleScene()
    {
        Add<StartScript>(new GameObject("title"));
        // On its own object: the one it keeps through level loads.
        Add<DontDestroyVehicle>(new GameObject("vehicle"));
    }

    static void MenuScene()
    {
        Add<Menu>(new GameObject("menu"));
    }

    static void AdScene()
    {
        Add<AdmobScene>(new GameObject("admob"));
    }

    static void GameScene()
    {
        GameObject view = new GameObject("Main Camera");
        Camera mainCam = view.AddComponent<Camera>();
        Add<MainCamera>(view).MiniMapCam = new GameObject("MiniMap Camera");

        GameObject boat = new GameObject("boat");
        boat.transform.position = new Vector3(0f, Water, 0f);
        MainBoat player = Add<MainBoat>(boat);
        player.MainCam = mainCam;
        player.MouseClick = new GameObject("click marker").transform;
        player.MoveParticles = new GameObject("move particles").transform;
        player.camMov = view.transform;
        player.smoke = new GameObject("smoke").transform;
        player.ShootParticle = new GameObject("shot particles");

        Add<WaterScript>(new GameObject("water"));
        Add<TerrainScript>(new GameObject("land"));

        GameObject port = new GameObject("port");
        port.transform.position = new Vector3(0f, Water, 20f);
        Port harbour = Add<Port>(port);
        harbour.Player = boat.transform;
        harbour.ParticleRegen = new GameObject("regen particles");

        Vector3[] places = { new Vector3(8f, Water, 12f), new Vector3(-40f, Water, 30f), new Vector3(40f, Water, 40f) };
        for (int i = 0; i < places.Length; i++)
        {
            GameObject item = new GameObject("item" + (i + 1));
            item.transform.position = places[i];
            ObjectScript gold = Add<ObjectScript>(item);
            gold.Player = boat.transform;
            gold.GoldValue = 150 + 50 * i;
        }

        // Six columns 60 apart, nearest first, rows from z 80: out of each other's reach and the
        // start's, the first enemies the weakest.
        float[] columns = { -30f, 30f, -90f, 90f, -150f, 150f };
        for (int i = 0; i < 26; i++)
        {
            GameObject enemy = new GameObject("Enemy" + (i + 1));
            enemy.transform.position = new Vector3(columns[i % 6], Water, 80f + i / 6 * 60f);
            EnemyIA ia = Add<EnemyIA>(enemy);
            ia.HP = 2 + i / 3;
            ia.Power = 1 + i / 9;
            ia.AtkSpeed = 1 + i / 5;
            ia.Speed = 1;
            ia.GoldValue = 100 + 20 * i;
            ia.Player = boat.transform;
            ia.MoveParticle = new GameObject(enemy.name + " move particles");
            ia.ShootParticle = new GameObject(enemy.name + " shot particles");
            ia.smoke = new GameObject(enemy.name + " smoke");
        }

        Add<MasterKey>(new GameObject("master key"));
    }

    // Fills what the Inspector would: each texture, style and skin field with a placeholder, and
    // each sound with an AudioSource on the object.
    static T Add<T>(GameObject owner) where T : MonoBehaviour, new()
    {
        T script = owner.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType == typeof(Texture2D))
            {
                field.SetValue(script, new Texture2D { name = field.Name });
            }
            else if (field.FieldType == typeof(GUIStyle))
            {
                field.SetValue(script, new GUIStyle());
            }
            else if (field.FieldType == typeof(GUISkin))
            {
                field.SetValue(script, new GUISkin());
            }
            else if (field.FieldType == typeof(AudioSource))
            {
                field.SetValue(script, owner.AddComponent<AudioSource>());
            }
        }
        return script;
    }
}
