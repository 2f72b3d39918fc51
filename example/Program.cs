// The start: does the engine's part for the scene "Juego" and takes the README's commands.
using System;
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds;
using UnityEngine;

// Application.LoadLevel empties the object and pending-call lists and then calls LoadScene, so any
// scene name rebuilds this scene from scratch.
Engine.LoadScene = nombre => Escena.Juego();
Escena.Juego();
// Runs until input ends; a blank line splits into no words and falls through to the complaint.
for (string linea; (linea = Console.ReadLine()) != null;)
{
    var p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // A missing word gives a null name, which matches no object here, so the checks below reject
    // the line.
    var (a, b) = (GameObject.Find(p.ElementAtOrDefault(1)), GameObject.Find(p.ElementAtOrDefault(2)));
    // For example "hold 50" runs 50 frames with the button down; a non-number is rejected, while a
    // negative count is taken but runs no frames.
    if (p.Length == 2 && (p[0] == "hold" || p[0] == "release") && int.TryParse(p[1], out var frames))
        Escena.Frames(p[0] == "hold", frames);
    else if (p.Length == 2 && p[0] == "tap" && a != null)
        a.SendMessage("OnMouseDown");
    else if (p.Length == 3 && p[0] == "enter" && a != null && b != null)
        Escena.Entra(a, b);
    else
    {
        Console.WriteLine("Can't take: " + linea);
        // Skips the state line, so only accepted commands print it.
        continue;
    }
    Console.WriteLine(Escena.Estado());
}

public static class Escena
{
    // The scene "Juego", built from the game's classes with plain settings.
    public static void Juego()
    {
        var coche = Objeto("Coche");
        coche.AddComponent<Rigidbody>();
        coche.AddComponent<Animator>();
        // The out-of-fuel clip is one second long, unlike the 0.3-second clip Objeto gives every
        // source.
        coche.AddComponent<Vehiculo>().sinGasoil = new AudioClip { length = 1 };
        // Built without Objeto, so it has no tag, collider or sound; 20 seconds of fuel last 1000
        // frames at 0.02 seconds each, counted from the first press.
        var estado = new GameObject("EstadoJuego").AddComponent<EstadoJuego>();
        estado.gasolina = 20;
        estado.text = Etiqueta("Puntos", "0");
        new GameObject("intersticial").AddComponent<intersticialxd>();
        var camara = Camara("Camara");
        var retro = Camara("Retro");
        // Inactive from the start: Find misses it and Frame runs none of its scripts until it is
        // switched on.
        retro.SetActive(false);
        var audios = Objeto("Sonido").AddComponent<audios>();
        audios.audio1 = coche.GetComponent<AudioSource>();
        audios.audio2 = camara.GetComponent<AudioSource>();
        audios.audio3 = retro.GetComponent<AudioSource>();
        audios.audio4 = audios.GetComponent<AudioSource>();
        audios.text = Etiqueta("SonidoTexto", "ON");
        var opciones = Objeto("Opciones").AddComponent<opciones>();
        opciones.text = Etiqueta("OpcionesTexto", "2D");
        opciones.camera = camara;
        opciones.retro = retro;
        var enlace = Objeto("Enlace");
        enlace.AddComponent<SpriteRenderer>();
        enlace.AddComponent<enlaces>().enlace = "https://example.com/";
        Objeto("Salir").AddComponent<exit>();
        var pinchos = Objeto("pinchos");
        pinchos.AddComponent<Animator>();
        pinchos.AddComponent<pinchos>();
        Objeto("extra");
        Objeto("Eliminador").AddComponent<eliminador>();
    }

    // Tagged with its name, with a trigger and a source with a short clip.
    static GameObject Objeto(string nombre)
    {
        var objeto = new GameObject(nombre) { tag = nombre };
        objeto.AddComponent<Collider>();
        objeto.AddComponent<AudioSource>().clip = new AudioClip { length = 0.3f };
        return objeto;
    }

    static TextMesh Etiqueta(string nombre, string texto)
    {
        var etiqueta = new GameObject(nombre).AddComponent<TextMesh>();
        etiqueta.text = texto;
        return etiqueta;
    }

    static GameObject Camara(string nombre)
    {
        var objeto = Objeto(nombre);
        objeto.AddComponent<Camera>().orthographicSize = 7;
        var camara = objeto.AddComponent<camara>();
        (camara.velocidadMinima, camara.velocidadMaxima) = (3, 10);
        return objeto;
    }

    /// <summary>
    /// Held stays set after the call, so it also covers later frames until the next Frames call.
    /// </summary>
    public static void Frames(bool held, int n)
    {
        Engine.Held = held;
        for (var i = 0; i < n; i++)
            Engine.Frame();
    }

    // A enters B's trigger: the engine tells both.
    public static void Entra(GameObject a, GameObject b)
    {
        // The other side's first Collider is passed; each object built with Objeto has exactly
        // one.
        a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
        b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
    }

    /// <summary>
    /// Throws if no active object has that name, so Estado fails while a label is inactive.
    /// </summary>
    static string Texto(string nombre) => GameObject.Find(nombre).GetComponent<TextMesh>().text;

    public static string Estado()
    {
        var coche = GameObject.Find("Coche").GetComponent<Vehiculo>();
        var camara = GameObject.Find("Camara") ?? GameObject.Find("Retro");
        var estado = GameObject.Find("EstadoJuego").GetComponent<EstadoJuego>();
        // False until the spikes' Animator has set the "Activado" bool.
        var pinchos = GameObject.Find("pinchos").GetComponent<Animator>().bools.GetValueOrDefault("Activado");
        return $"car {coche.transform.position.x:0.0} speed {coche.Velocidad:0.0} | size {camara.GetComponent<Camera>().orthographicSize:0.0}"
            + $" pitch {camara.GetComponent<AudioSource>().pitch:0.0} | inicio {estado.inicio} gameOver {coche.gameOver} points {Texto("Puntos")}"
            + $" fuel {estado.gasolina:0.0} | sound {Texto("SonidoTexto")} camera {Texto("OpcionesTexto")} spikes {pinchos}"
            + $" | levels {Engine.LevelsLoaded} ads {EasyGoogleMobileAds.GetInterstitialManager().Shown} url {Engine.Url ?? "-"} quit {Engine.Quit}";
    }
}
