/*
 * xUnit tests that run the scene from example/Program.cs frame by frame and check the game mostly
 * through the state line from Estado, plus a few component fields. The constructor reloads the
 * scene and zeroes LevelsLoaded and Url, which survive reloads. Time, the random generator, stored
 * settings and the ad count are statics that reloads do not reset, so tests reseed the generator
 * or compare with counts read at their start.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Escena;

// One class, one collection: the stand-ins keep statics. Each test starts from a fresh scene.
public class Trabajos
{
    /// <summary>
    /// LoadLevel calls LoadScene, so the hook is set first.
    /// </summary>
    public Trabajos()
    {
        Engine.LoadScene = nombre => Escena.Juego();
        Application.LoadLevel("Juego");
        (Engine.LevelsLoaded, Engine.Url) = (0, null);
    }

    // The example's state line holds each part.
    static void Muestra(params string[] partes) => Assert.All(partes, parte => Assert.Contains(parte, Estado()));
    /// <summary>
    /// Find only sees active objects, so these helpers throw on an inactive or destroyed one.
    /// </summary>
    static T Get<T>(string nombre) => GameObject.Find(nombre).GetComponent<T>();
    static void Tap(string nombre) => GameObject.Find(nombre).SendMessage("OnMouseDown");
    static void Entra(string a, string b) => Escena.Entra(GameObject.Find(a), GameObject.Find(b));
    static int Anuncios => GoogleMobileAds.EasyGoogleMobileAds.GetInterstitialManager().Shown;

    [Fact]
    public void FirstPressStartsTheRun()
    {
        Frames(false, 5);
        Muestra("size 7.0 pitch 0.5 | inicio False");
        Assert.Equal(7, Get<camara>("Camara").Separacion);
        Frames(true, 1);
        Muestra("inicio True");
    }

    [Fact]
    public void DrivingEasesTowardHeldAndReleasedValuesAndTheCameraFollows()
    {
        // 300 frames are six seconds at 0.02 seconds a frame, enough for the eased values to
        // settle to one decimal.
        Frames(true, 300);
        Muestra("speed 10.0 | size 6.0 pitch 3.0");
        Frames(false, 300);
        Muestra("speed 3.0 | size 5.0 pitch 1.0");
        var x = Get<Transform>("Coche").position.x;
        Assert.True(x > 30);
        Assert.Equal(x + Get<camara>("Camara").Separacion, Get<Transform>("Camara").position.x, 0.1);
    }

    [Fact]
    public void SpikesRiseExactlyWhileHeld()
    {
        Frames(true, 1);
        Muestra("spikes True");
        Frames(false, 1);
        Muestra("spikes False");
    }

    [Fact]
    public void HoldingInsideSpikesCrashesShowsTheAdAndReloads()
    {
        UnityEngine.Random.Generator = new System.Random(0); // its first Range(0, 10) is 7: the ad shows
        var (coche, anuncios) = (GameObject.Find("Coche"), Anuncios);
        Frames(true, 2);
        Entra("Coche", "pinchos");
        Frames(true, 1);
        Assert.Equal((1, "gameover"), (coche.GetComponent<AudioSource>().plays, coche.GetComponent<Animator>().triggers.Single()));
        // The crash frame plus 45 frames is 0.92 seconds with no reload yet; after 6 more frames,
        // at 1.04 seconds, the new scene is up.
        Frames(true, 45);
        Muestra("gameOver True", "levels 0");
        Frames(true, 6);
        // coche still holds the old car, which the reload dropped; the state line reads the new
        // one.
        Assert.True(coche.GetComponent<Rigidbody>().isKinematic);
        Muestra("gameOver False", $"levels 1 ads {anuncios + 1}");
    }

    [Fact]
    public void NoCrashWhenReleasedOrAfterAnotherTrigger()
    {
        Entra("Coche", "pinchos");
        Frames(false, 3);
        Entra("Coche", "extra");
        Frames(true, 3);
        Entra("Coche", "pinchos");
        // The exit goes only to the car, so the last frame runs after it has left the spikes.
        GameObject.Find("Coche").SendMessage("OnTriggerExit", Get<Collider>("pinchos"));
        Frames(true, 1);
        Muestra("gameOver False");
    }

    [Fact]
    public void ExtrasAddAPointEach()
    {
        Entra("Coche", "extra");
        Entra("Coche", "extra");
        Muestra("points 2");
    }

    [Fact]
    public void RunningOutOfFuelEndsTheRunOnce()
    {
        var coche = Get<Vehiculo>("Coche");
        // 0.1 seconds of fuel are gone after 5 held frames; the single trigger and the one play
        // show the run ended once.
        Get<EstadoJuego>("EstadoJuego").gasolina = 0.1f;
        Frames(true, 10);
        var sonido = coche.GetComponent<AudioSource>();
        Assert.Equal(("singasolina", coche.sinGasoil, 1), (coche.GetComponent<Animator>().triggers.Single(), sonido.clip, sonido.plays));
        Frames(true, 55);
        Muestra("levels 1");
    }

    [Fact]
    public void AfterGameOverTheCameraEasesTheSpeedToZero()
    {
        Frames(true, 50);
        Get<EstadoJuego>("EstadoJuego").gasolina = 0;
        Frames(true, 40);
        Assert.Equal(0, Get<camara>("Camara").velocidad, 0.01);
    }

    [Fact]
    public void SoundStartsMutedTogglesAndIsReadAgainAfterAReload()
    {
        // One frame runs Awake and Start, after which the label built as ON is expected to read
        // OFF.
        Frames(false, 1);
        var audios = Get<audios>("Sonido");
        var mudos = () => new[] { audios.audio1, audios.audio2, audios.audio3, audios.audio4 }.Count(f => f.mute);
        Muestra("sound OFF");
        Assert.Equal(4, mudos());
        Tap("Sonido");
        Muestra("sound ON");
        Assert.Equal(0, mudos());
        Application.LoadLevel("Juego");
        Frames(false, 1);
        // The rebuilt label also starts as ON, so this holds only if the new scripts keep the
        // earlier choice.
        Muestra("sound ON");
    }

    [Fact]
    public void CameraStyleButtonSwitchesCameras()
    {
        Tap("Opciones");
        Assert.Null(GameObject.Find("Camara"));
        Muestra("camera Retro"); // read from Retro, so it is on
        Tap("Opciones");
        Assert.Null(GameObject.Find("Retro"));
        Muestra("camera 2D");
    }

    [Fact]
    public void LinkButtonDarkensThenOpensOnceTheClickHasPlayed()
    {
        Tap("Enlace");
        Assert.Equal((1, new Color(0.8f, 0.8f, 0.8f, 0.8f)), (Get<AudioSource>("Enlace").plays, Get<SpriteRenderer>("Enlace").color));
        // The click clip lasts 0.3 seconds, or 15 frames: 10 frames are too few to open the link,
        // and 16 are enough.
        Frames(false, 10);
        Muestra("url -");
        Frames(false, 6);
        Assert.Equal(new Color(1, 1, 1, 1), Get<SpriteRenderer>("Enlace").color);
        Muestra("url https://example.com/");
    }

    [Fact]
    public void ExitButtonClicksAndQuits()
    {
        Tap("Salir");
        Assert.Equal(1, Get<AudioSource>("Salir").plays);
        Muestra("quit True");
    }

    [Fact]
    public void EliminadorDestroysWhateverEnters()
    {
        Entra("extra", "Eliminador");
        Assert.Null(GameObject.Find("extra"));
    }

    [Fact]
    public void InterstitialShowsWhenRangeIsOverFourAndOnlyWhenLoaded()
    {
        UnityEngine.Random.Generator = new System.Random(1); // Range(0, 10) gives 2, 1, 4, 7, 6
        var (anuncios, intersticial) = (Anuncios, Get<intersticialxd>("intersticial"));
        Frames(false, 1);
        for (var i = 0; i < 3; i++)
            intersticial.Mostrar();
        // The trailing space stops a count such as 1 from also matching 10.
        Muestra($"ads {anuncios} ");
        intersticial.Mostrar();
        intersticial.Mostrar();
        // A show clears the stub's loaded flag, so a second show needs PrepareInterstitial first;
        // one ad is expected from these two calls.
        Muestra($"ads {anuncios + 1} ");
    }
}
