/*
 * Translates English game text into French, Spanish or Portuguese using static tables that are
 * filled the first time Translate runs in a language other than English. Translate tries a fixed
 * series of stages, and the first stage that matches returns: an exact dictionary match, a list of
 * bare format strings kept as they are, an "SSB2_" prefix kept as is, a list of English prefixes
 * swapped for localized ones, and finally patterns that carry {0} or {1} placeholders. GetLanguage
 * asks Java.GetLanguage for the language once and caches the code in sLanguage, and an English
 * code returns the input unchanged from every entry point. TranslateSetItemForMission only reads
 * sReplacements, so it translates nothing until Translate has built that list at least once.
 */
using System;
using System.Collections.Generic;

namespace Extra {
	/// <summary>
	/// Every member is static, so all callers share the tables and the cached language code.
	/// </summary>
	public class Text {
		/// <summary>
		/// Format-only strings that Translate returns unchanged when one of them is the whole
		/// input. They are copied into sIgnore on first use and matched exactly, so "{0}/{1}" is
		/// kept but "3/5" is not. This check runs after the dictionary lookup, so an entry here
		/// only matters when no key in sTranslations is equal to it.
		/// </summary>
		public static readonly string[] IGNORE = new string[] {
			"{0} ({1})",
			"{0}/{1}",
			"{0}: <color #FFFF5DFF>{1}</color>",
			"-{0}-",
			"chunk_{0}",
			"???",
			"{0}"
		};

		/// <summary>
		/// Language codes compared with the result of GetLanguage. Only LANGUAGE_EN is read in this
		/// class. Any other code goes through the tables, and Translation, StartWithTranslation and
		/// Replacement decide which localized column is returned.
		/// </summary>
		public const int LANGUAGE_EN = 0;
		public const int LANGUAGE_ES = 2;
		public const int LANGUAGE_FR = 3;
		public const int LANGUAGE_PT = 5;

		public static List<string> sTranslate;
		/// <summary>
		/// Runtime copy of IGNORE, built once during the first non-English Translate call and null
		/// until then.
		/// </summary>
		public static List<string> sIgnore;
		/// <summary>
		/// Placeholder patterns. Each one pairs an English Entry with French, Spanish and
		/// Portuguese Entries, passed in that order. The list is scanned from the front, and the
		/// first entry that Found accepts produces the result, so list order decides between
		/// overlapping patterns.
		/// </summary>
		public static List<Replacement> sReplacements;
		/// <summary>
		/// Whole-string translations keyed by the exact English text. The default string comparer
		/// is case-sensitive and punctuation-sensitive, so variants such as "Restart the run?" and
		/// "RESTART THE RUN?" each need their own key.
		/// </summary>
		public static Dictionary<string, Translation> sTranslations;
		/// <summary>
		/// Each entry holds an English prefix and its three localized forms. Translate tests the
		/// English prefix, mEN, with StartsWith and swaps it for the localized form.
		/// </summary>
		public static List<StartWithTranslation> sStartWith;

		/// <summary>
		/// Cached language code. The value -1 means it has not been read yet. GetLanguage refreshes
		/// it while it is negative, so setting it back to -1 makes the next call query
		/// Java.GetLanguage again.
		/// </summary>
		public static int sLanguage = -1;

		/// <summary>
		/// Translates mission text with the placeholder patterns only, skipping the exact-match,
		/// ignore and prefix stages of Translate. It never builds sReplacements itself: before any
		/// non-English Translate call the list is null and the input comes back unchanged. There is
		/// no try/catch here, so an exception thrown by Found or GetTranslation reaches the caller,
		/// whereas Translate would return the input.
		/// </summary>
		public static string TranslateSetItemForMission (string inText) {
			if(GetLanguage() == LANGUAGE_EN) {
				return inText;
			}
			if(sReplacements != null) {
				for(int i=0; i<sReplacements.Count; i++) {
					// Returns on the first entry that Found accepts, so when two patterns overlap
					// the earlier one in the list decides the result.
					if(sReplacements[i].Found(inText)) {
						return sReplacements[i].GetTranslation(inText);
					}
				}
			}
			return inText;
		}

		/// <summary>
		/// Calls Translate with inComplete set to true. Results, table building and error handling
		/// are exactly those of Translate.
		/// </summary>
		public static string TranslateTmpText (string inText) {
			return Translate(inText, true);
		}
		
		/// <summary>
		/// Returns the cached language code and asks Java.GetLanguage only while sLanguage is
		/// negative. If that call itself returns a negative value, nothing is effectively cached
		/// and every later call asks again.
		/// </summary>
		public static int GetLanguage () {
			if(sLanguage < 0) {
				sLanguage = Java.GetLanguage();
			}
			return sLanguage;
		}
		
		/// <summary>
		/// Main translation path. It fills sReplacements, sTranslations, sStartWith and sIgnore,
		/// each under its own null check, so each table is built once and later calls only look
		/// things up. The stages run in a fixed order and the first match returns: exact key,
		/// ignored format string, "SSB2_" prefix, English prefix, placeholder pattern. Text that no
		/// stage matches, and any input that makes a stage throw, comes back unchanged.
		/// </summary>
		public static string Translate (string inText, bool inComplete) {

			// The whole body sits in one try, so a failure while building or searching the tables
			// yields the original text rather than an exception. A null inText, for example, makes
			// ContainsKey throw ArgumentNullException; the catch swallows it and null is returned.
			try {
				// English returns before any table is built, so a session that stays in English
				// never allocates these lists.
				if(GetLanguage() == LANGUAGE_EN) {
					return inText;
				}
				// The field is assigned before its entries are added. If an Add threw part way
				// through, the list would stay non-null and partly filled, and later calls would
				// not rebuild it.
				if(sReplacements == null) {
					sReplacements = new List<Replacement>();
					// Each Replacement takes the English pattern first, then French, Spanish and
					// Portuguese. The placeholders sit where numbers appear in game text.
					// Replacement.Found and GetTranslation decide how a string with the numbers
					// filled in is matched against the pattern and rebuilt.
					sReplacements.Add(new Replacement(
						new Entry("Accumulate a total climb height of {0}"),
						new Entry("Accumuler une hauteur de montee totale de {0}"),
						new Entry("Acumula una altura total de subida de {0}"),
						new Entry("Acumular uma altura total de subida de {0}")
					));
					sReplacements.Add(new Replacement(
						new Entry("Break {0} blocks in a single run"),
						new Entry("Casser {0} blocs en une seule course"),
						new Entry("Rompe {0} bloques en una sola carrera"),
						new Entry("Quebrar {0} blocos em uma unica corrida")
					));
					sReplacements.Add(new Replacement(
						new Entry("Break {0} crates in a single run"),
						new Entry("Casser {0} caisses en une seule course"),
						new Entry("Rompe {0} cajas en una sola carrera"),
						new Entry("Partir {0} caixotes em uma unica corrida")
					));
					sReplacements.Add(new Replacement(
						new Entry("Break {0} crystals in a single run"),
						new Entry("Casser {0} cristaux en un seul passage"),
						new Entry("Rompe {0} cristales en una sola carrera"),
						new Entry("Partir {0} cristais em uma unica corrida")
					));
					// Totals and per-run counts are separate patterns that share their opening
					// words, such as "Break {0} total blocks" and "Break {0} blocks in a single
					// run". The word after the placeholder is what tells them apart.
					sReplacements.Add(new Replacement(
						new Entry("Break {0} total blocks"),
						new Entry("Casser {0} blocs au total"),
						new Entry("Rompe {0} bloques en total"),
						new Entry("Quebra de {0} blocos no total")
					));
					sReplacements.Add(new Replacement(
						new Entry("Break {0} total crates"),
						new Entry("Casser {0} caisses au total"),
						new Entry("Rompe {0} cajas en total"),
						new Entry("Pausa de {0} caixas no total")
					));
					sReplacements.Add(new Replacement(
						new Entry("Can breathe under slime for {0} seconds"),
						new Entry("Peut respirer sous la bave pendant {0} secondes"),
						new Entry("Puedes respirar bajo el limo durante {0} segundos"),
						new Entry("Pode respirar sob a lama por {0} segundos")
					));
					sReplacements.Add(new Replacement(
						new Entry("Carry a key through {0} portals"),
						new Entry("Transporter une cle a travers {0} portails"),
						new Entry("Lleva una llave a traves de {0} portales"),
						new Entry("Carregue uma chave atraves de {0} portais")
					));
					sReplacements.Add(new Replacement(
						new Entry("Carry the Flame through {0} portals"),
						new Entry("Transporter la flamme a travers {0} portails"),
						new Entry("Lleva la Llama a traves de {0} portales"),
						new Entry("Carregue a chama atraves de {0} portais")
					));
					// Two-placeholder pattern. Every localized form keeps {0} and {1} in the same
					// order as the English, so each number stays in its own slot.
					sReplacements.Add(new Replacement(
						new Entry("Clear {0} areas in {1} seconds"),
						new Entry("Nettoyer {0} zones en {1} secondes"),
						new Entry("Despeja {0} areas en {1} segundos"),
						new Entry("Desobstruir {0} areas em {1} segundo")
					));
					sReplacements.Add(new Replacement(
						new Entry("Collect {0} nuts in a single run"),
						new Entry("Ramasser {0} noix en un seul passage"),
						new Entry("Recoge {0} nueces en una sola carrera"),
						new Entry("Recolher {0} nozes em uma unica rodada")
					));
					sReplacements.Add(new Replacement(
						new Entry("Collect {0} nuts wearing the Tricorne hat"),
						new Entry("Ramasser {0} noix en portant le chapeau Tricorne"),
						new Entry("Recoge {0} nueces con el sombrero Tricorne"),
						new Entry("Colete {0} nozes usando o chapeu Tricorne")
					));
					sReplacements.Add(new Replacement(
						new Entry("Collect {0} nuts with a single Psychic pulse"),
						new Entry("Recuperer {0} noix avec une seule impulsion psychique"),
						new Entry("Recoge {0} nueces con un solo pulso psiquico"),
						new Entry("Colete {0} nozes com um unico pulso psiquico")
					));
					sReplacements.Add(new Replacement(
						new Entry("Destroy {0} total turrets"),
						new Entry("Detruire {0} tourelles au total"),
						new Entry("Destruye {0} torretas en total"),
						new Entry("Destruir {0} torres no total")
					));
					sReplacements.Add(new Replacement(
						new Entry("Destroy {0} turrets in {1} seconds"),
						new Entry("Detruire {0} tourelles en {1} secondes"),
						new Entry("Destruye {0} torretas en {1} segundos"),
						new Entry("Destruir {0} torreoes em {1} segundos")
					));
					sReplacements.Add(new Replacement(
						new Entry("Destroy {0} turrets in a single run"),
						new Entry("Detruire {0} tourelles en un seul passage"),
						new Entry("Destruye {0} torretas en una sola carrera"),
						new Entry("Destruir {0} torreoes em uma unica rodada")
					));
					sReplacements.Add(new Replacement(
						new Entry("Do an Inky long slide across {0} blocks"),
						new Entry("Faire une longue glissade d'Inky sur {0} blocs"),
						new Entry("Haz un deslizamiento largo de tinta a traves de {0} bloques"),
						new Entry("Fazer um longo deslizamento Inky atraves de {0} blocos")
					));
					sReplacements.Add(new Replacement(
						new Entry("Fall {0} blocks without dying"),
						new Entry("Tomber de {0} blocs sans mourir"),
						new Entry("Cae {0} bloques sin morir"),
						new Entry("Desmoronar {0} blocos sem morrer")
					));
					// The plural and singular portal patterns are separate entries. Because the
					// first accepted entry wins, their relative order matters if Found can accept
					// both for the same input.
					sReplacements.Add(new Replacement(
						new Entry("Make it through {0} portals in a single run"),
						new Entry("Passer a travers {0} portails en une seule course"),
						new Entry("Atraviesa {0} portales en una sola carrera"),
						new Entry("Faca passar por {0} portais em uma unica corrid")
					));
					sReplacements.Add(new Replacement(
						new Entry("Make it through {0} portal in a single run"),
						new Entry("Passer a travers {0} portail en une seule course"),
						new Entry("Atraviesa {0} portales en una sola carrera"),
						new Entry("Passar por {0} portais em uma unica corrida")
					));
					sReplacements.Add(new Replacement(
						new Entry("Reach height of {0} in a single run"),
						new Entry("Atteindre une hauteur de {0} en un seul run"),
						new Entry("Alcanza la altura de {0} en una sola carrera"),
						new Entry("Atinja {0} portais em uma unica corrida")
					));
					sReplacements.Add(new Replacement(
						new Entry("Ride {0} elevators in a single run"),
						new Entry("Prendre {0} ascenseurs en un seul run"),
						new Entry("Sube a {0} ascensores en una sola carrera"),
						new Entry("Passar por {0} elevadores em uma unica corrida")
					));
					sReplacements.Add(new Replacement(
						new Entry("Ride {0} total elevators"),
						new Entry("Prendre {0} ascenseurs au total"),
						new Entry("Monta en {0} ascensores en total"),
						new Entry("Passar por {0} elevadores em uma unica corrida")
					));
					sReplacements.Add(new Replacement(
						new Entry("Slide under {0} slimeballs in a single run"),
						new Entry("Glisser sous {0} boules minces en un seul run"),
						new Entry("Deslizate por debajo de {0} bolas de limo en una sola carrera"),
						new Entry("Deslize sob {0} portais em uma unica corrida")
					));
					sReplacements.Add(new Replacement(
						new Entry("Slide under {0} total slimeballs"),
						new Entry("Glissez sous {0} boules minuscules au total"),
						new Entry("Deslizate por debajo de {0} bolas de baba en total"),
						new Entry("Deslize por baixo de {0} slimeballs")
					));
					sReplacements.Add(new Replacement(
						new Entry("Take down {0} slime toads in a single run"),
						new Entry("Abattre {0} crapauds baveux en une seule course"),
						new Entry("Derriba {0} slime toads en una sola carrera"),
						new Entry("Desmontar {0} sapos de lama em uma unica corrida")
					));
					sReplacements.Add(new Replacement(
						new Entry("Take down {0} slime toads with a Grumpy slam"),
						new Entry("eliminer {0} crapauds baveux avec un Grumpy slam"),
						new Entry("Derriba {0} slime toads con un golpe de Grumpy"),
						new Entry("Descer {0} sapos de lama com um slumpy slam")
					));
					sReplacements.Add(new Replacement(
						new Entry("Take down {0} total slime toads"),
						new Entry("eliminer {0} crapauds baveux au total"),
						new Entry("Derriba {0} sapos de baba en total"),
						new Entry("Derrube {0} sapos de lama em uma unica corrida")
					));
					sReplacements.Add(new Replacement(
						new Entry("Visit {0} secret rooms in a single run"),
						new Entry("Visiter {0} pieces secretes en un seul passage"),
						new Entry("Visita {0} habitaciones secretas en una sola carrera"),
						new Entry("Visite {0} salas secretas em uma unica corrida")
					));
					sReplacements.Add(new Replacement(
						new Entry("Visit {0} total secret rooms"),
						new Entry("Visiter {0} salles secretes au total"),
						new Entry("Visita {0} habitaciones secretas en total"),
						new Entry("Visitar {0} salas secretas no total")
					));
					// The longest pattern sits last. The list is not sorted by length, so a
					// shorter pattern placed earlier that also accepted this text would be
					// returned first.
					sReplacements.Add(new Replacement(
						new Entry("Stand still to grow an energy field that can disable turrets and mines for {0} seconds"),
						new Entry("Rester immobile pour faire pousser un champ d'energie qui peut desactiver les tourelles et les mines pendant {0} secondes"),
						new Entry("Quedate quieto para que crezca un campo de energia que puede desactivar torretas y minas durante {0} segundos"),
						new Entry("Fique parado para cultivar um campo de energia que pode desabilitar torres e minas por {0} segundos")
					));
				}

				// Dictionary.Add throws on a repeated key. The catch at the end would swallow that
				// exception, and the field is already non-null by then, so the remaining entries
				// would never be added on later calls. Every key below must therefore be unique.
				if(sTranslations == null) {
					sTranslations = new Dictionary<string, Translation>();
					// These keys contain a literal {0} or {1}, so an exact match happens only when
					// the input still carries the unfilled placeholder. Text with a number filled
					// in misses this dictionary and falls through to the prefix and pattern
					// stages.
					sTranslations.Add("Accumulate a total climb height of {0}.", new Translation(
						"Accumuler une hauteur de montee totale de {0}.",
						"Acumula una altura total de subida de {0}.",
						"Acumular uma altura total de subida de {0}."
					));
					sTranslations.Add("Break {0} blocks in a single run.", new Translation(
						"Casser {0} blocs en une seule course.",
						"Rompe {0} bloques en una sola carrera.",
						"Quebrar {0} blocos em uma unica corrida."
					));
					sTranslations.Add("Break {0} crates in a single run.", new Translation(
						"Casser {0} caisses en une seule course.",
						"Rompe {0} cajas en una sola carrera.",
						"Partir {0} caixotes em uma unica corrida."
					));
					sTranslations.Add("Break {0} crystals in a single run.", new Translation(
						"Casser {0} cristaux en un seul passage.",
						"Rompe {0} cristales en una sola carrera.",
						"Partir {0} cristais em uma unica corrida."
					));
					sTranslations.Add("Break {0} total blocks.", new Translation(
						"Casser {0} blocs au total.",
						"Rompe {0} bloques en total.",
						"Quebra de {0} blocos no total."
					));
					sTranslations.Add("Break {0} total crates.", new Translation(
						"Casser {0} caisses au total.",
						"Rompe {0} cajas en total.",
						"Pausa de {0} caixas no total."
					));
					sTranslations.Add("Can breathe under slime for {0} seconds.", new Translation(
						"Peut respirer sous la bave pendant {0} secondes.",
						"Puedes respirar bajo el limo durante {0} segundos.",
						"Pode respirar sob a lama por {0} segundos."
					));
					sTranslations.Add("Carry a key through {0} portals.", new Translation(
						"Transporter une cle a travers {0} portails.",
						"Lleva una llave a traves de {0} portales.",
						"Carregue uma chave atraves de {0} portais."
					));
					sTranslations.Add("Carry the Flame through {0} portals.", new Translation(
						"Transporter la flamme a travers {0} portails.",
						"Lleva la Llama a traves de {0} portales.",
						"Carregue a chama atraves de {0} portais."
					));
					sTranslations.Add("Clear {0} areas in {1} seconds.", new Translation(
						"Nettoyer {0} zones en {1} secondes.",
						"Despeja {0} areas en {1} segundos.",
						"Desobstruir {0} areas em {1} segundo."
					));
					sTranslations.Add("Collect {0} nuts in a single run.", new Translation(
						"Ramasser {0} noix en un seul passage.",
						"Recoge {0} nueces en una sola carrera.",
						"Recolher {0} nozes em uma unica rodada."
					));
					sTranslations.Add("Collect {0} nuts wearing the Tricorne hat.", new Translation(
						"Ramasser {0} noix en portant le chapeau Tricorne.",
						"Recoge {0} nueces con el sombrero Tricorne.",
						"Colete {0} nozes usando o chapeu Tricorne."
					));
					sTranslations.Add("Collect {0} nuts with a single Psychic pulse.", new Translation(
						"Recuperer {0} noix avec une seule impulsion psychique.",
						"Recoge {0} nueces con un solo pulso psiquico.",
						"Colete {0} nozes com um unico pulso psiquico."
					));
					sTranslations.Add("Destroy {0} total turrets.", new Translation(
						"Detruire {0} tourelles au total.",
						"Destruye {0} torretas en total.",
						"Destruir {0} torres no total."
					));
					sTranslations.Add("Destroy {0} turrets in {1} seconds.", new Translation(
						"Detruire {0} tourelles en {1} secondes.",
						"Destruye {0} torretas en {1} segundos.",
						"Destruir {0} torreoes em {1} segundos."
					));
					sTranslations.Add("Destroy {0} turrets in a single run.", new Translation(
						"Detruire {0} tourelles en un seul passage.",
						"Destruye {0} torretas en una sola carrera.",
						"Destruir {0} torreoes em uma unica rodada."
					));
					sTranslations.Add("Do an Inky long slide across {0} blocks.", new Translation(
						"Faire une longue glissade d'Inky sur {0} blocs.",
						"Haz un deslizamiento largo de tinta a traves de {0} bloques.",
						"Fazer um longo deslizamento Inky atraves de {0} blocos."
					));
					sTranslations.Add("Fall {0} blocks without dying.", new Translation(
						"Tomber de {0} blocs sans mourir.",
						"Cae {0} bloques sin morir.",
						"Desmoronar {0} blocos sem morrer."
					));
					sTranslations.Add("Make it through {0} portal in a single run.", new Translation(
						"Passer X3 a travers {0} portail en une seule course.",
						"Atraviesa {0} portales en una sola carrera.",
						"Faca passar por {0} portais em uma unica corrid."
					));
					sTranslations.Add("Make it through {0} portals in a single run.", new Translation(
						"Passer X4 a travers {0} portails en une seule course.",
						"Atraviesa {0} portales en una sola carrera.",
						"Passar por {0} portais em uma unica corrida."
					));
					sTranslations.Add("Reach height of {0} in a single run.", new Translation(
						"Atteindre une hauteur de {0} en un seul run.",
						"Alcanza la altura de {0} en una sola carrera.",
						"Atinja {0} portais em uma unica corrida."
					));
					sTranslations.Add("Ride {0} elevators in a single run.", new Translation(
						"Prendre {0} ascenseurs en un seul run.",
						"Sube a {0} ascensores en una sola carrera.",
						"Passar por {0} elevadores em uma unica corrida."
					));
					sTranslations.Add("Ride {0} total elevators.", new Translation(
						"Prendre {0} ascenseurs au total.",
						"Monta en {0} ascensores en total.",
						"Passar por {0} elevadores em uma unica corrida."
					));
					sTranslations.Add("Slide under {0} slimeballs in a single run.", new Translation(
						"Glisser sous {0} boules minces en un seul run.",
						"Deslizate por debajo de {0} bolas de limo en una sola carrera.",
						"Deslize sob {0} portais em uma unica corrida."
					));
					sTranslations.Add("Slide under {0} total slimeballs.", new Translation(
						"Glissez sous {0} boules minuscules au total.",
						"Deslizate por debajo de {0} bolas de baba en total.",
						"Deslize por baixo de {0} slimeballs."
					));
					sTranslations.Add("Take down {0} slime toads in a single run.", new Translation(
						"Abattre {0} crapauds baveux en une seule course.",
						"Derriba {0} slime toads en una sola carrera.",
						"Desmontar {0} sapos de lama em uma unica corrida."
					));
					sTranslations.Add("Take down {0} slime toads with a Grumpy slam.", new Translation(
						"eliminer {0} crapauds baveux avec un Grumpy slam.",
						"Derriba {0} slime toads con un golpe de Grumpy.",
						"Descer {0} sapos de lama com um slumpy slam."
					));
					sTranslations.Add("Take down {0} total slime toads.", new Translation(
						"eliminer {0} crapauds baveux au total.",
						"Derriba {0} sapos de baba en total.",
						"Derrube {0} sapos de lama em uma unica corrida."
					));
					sTranslations.Add("Visit {0} secret rooms in a single run.", new Translation(
						"Visiter {0} pieces secretes en un seul passage.",
						"Visita {0} habitaciones secretas en una sola carrera.",
						"Visite {0} salas secretas em uma unica corrida."
					));
					sTranslations.Add("Visit {0} total secret rooms.", new Translation(
						"Visiter {0} salles secretes au total.",
						"Visita {0} habitaciones secretas en total.",
						"Visitar {0} salas secretas no total."
					));
					sTranslations.Add("Stand still to grow an energy field that can disable turrets and mines for {0} seconds.", new Translation(
						"Rester immobile pour faire pousser un champ d'energie qui peut desactiver les tourelles et les mines pendant {0} secondes.",
						"Quedate quieto para que crezca un campo de energia que puede desactivar torretas y minas durante {0} segundos",
						"(Fique parado para cultivar um campo de energia que pode desabilitar torres e minas por {0} segundos"
					));

					// From here on the keys are plain sentences with no placeholders, matched
					// character for character against the whole input.
					sTranslations.Add("Welcome back to the show!", new Translation(
						"Bienvenue dans le spectacle!",
						"Bienvenido de nuevo al programa.",
						"Bem-vindo de volta ao espetaculo!"
					));
					sTranslations.Add("For starters hold the device like so.", new Translation(
						"Pour commencer tenez l'appareil comme ceci.",
						"Para empezar, sostenga el dispositivo asi.",
						"Para comecar, segure o aparelho assim."
					));
					// This key differs from the previous one only by a comma. Both forms are keys
					// because an exact lookup for one spelling would miss the other.
					sTranslations.Add("For starters, hold the device like so.", new Translation(
						"Pour commencer, tenez l'appareil comme ceci.",
						"Para empezar, sujeta el dispositivo asi.",
						"Para comecar, segure o dispositivo assim."
					));
					sTranslations.Add("Tap left and right to move and to break blocks.", new Translation(
						"Tapez a gauche et a droite pour vous deplacer et pour casser les blocs.",
						"Toca a la izquierda y a la derecha para moverte y para romper los bloques.",
						"Toque a esquerda e a direita para mover e para quebrar blocos."
					));
					sTranslations.Add("Now try sliding. Swipe left and right to slide.", new Translation(
						"Maintenant, essayez de glisser. Balayez vers la gauche et la droite pour glisser.",
						"Ahora intenta deslizarte. Desliza a la izquierda y a la derecha para deslizarte.",
						"Agora tente deslizar. Deslize para a esquerda e para a direita para deslizar."
					));
					sTranslations.Add("Sliding lets you drop down to lower paths and blocks.", new Translation(
						"Le glissement vous permet de descendre vers des chemins et des blocs plus bas.",
						"Al deslizarte puedes bajar a caminos y bloques mas bajos.",
						"Deslizar permite que voce caia para baixo para baixar caminhos e blocos."
					));
					sTranslations.Add("That's all there is to it! Slime on!", new Translation(
						"C'est tout ce qu'il y a a faire! Slime on!",
						"Eso es todo! Slime on!",
						"E tudo o que ha para fazer! Deslize!"
					));
					sTranslations.Add("Nicely done!", new Translation(
						"Bien joue!",
						"Bien hecho!",
						"Muito bem feito!"
					));
					sTranslations.Add("You completed your first goal!", new Translation(
						"Tu as atteint ton premier objectif!",
						"Has completado tu primer objetivo.",
						"Voce completou seu primeiro objetivo!"
					));
					sTranslations.Add("Goals earn you stars and stars get you secret rewards.", new Translation(
						"Les objectifs vous font gagner des etoiles et les etoiles vous donnent des recompenses secretes.",
						"Los objetivos te hacen ganar estrellas y las estrellas te hacen ganar recompensas secretas.",
						"As metas lhe rendem estrelas e as estrelas lhe dao recompensas secretas."
					));
					// Comma variant of the previous key, kept as a separate key for the same
					// exact-match reason.
					sTranslations.Add("Goals earn you stars, and stars get you secret rewards.", new Translation(
						"Les objectifs vous font gagner des etoiles et les etoiles vous donnent des recompenses secretes.",
						"Los objetivos te hacen ganar estrellas, y las estrellas te hacen ganar recompensas secretas.",
						"As metas ganham estrelas, e as estrelas ganham recompensas secretas."
					));
					sTranslations.Add("That's all I can say for now!", new Translation(
						"C'est tout ce que je peux dire pour le moment!",
						"Eso es todo lo que puedo decir por ahora.",
						"Isso e tudo que posso dizer por enquanto!"
					));
					sTranslations.Add("Good luck and happy climbing!", new Translation(
						"Bonne chance et bonne escalade!",
						"Buena suerte y feliz escalada.",
						"Boa sorte e boa escalada!"
					));
					// Comma variant of "Good luck and happy climbing!". Each spelling maps to its
					// own set of localized strings.
					sTranslations.Add("Good luck, and happy climbing!", new Translation(
						"Bonne chance et bonne escalade!",
						"Buena suerte y feliz escalada!",
						"Boa sorte, e boa escalada!"
					));
					sTranslations.Add("Watch out for those pesky slimeballs! But here's a tip:", new Translation(
						"Attention a ces boules de gomme! Mais voici une astuce :",
						"Cuidado con esas molestas bolas de limo! Pero aquI tienes un consejo:",
						"Cuidado com essas bolas finas! Mas aqui vai uma dica:"
					));
					sTranslations.Add("Slide under them to avoid getting hit! Try it!", new Translation(
						"Glisse-toi sous elles pour eviter d'etre touche! Essayez-le!",
						"DeslIzate por debajo de ellas para evitar que te golpeen. Intentalo",
						"Deslize por baixo deles para evitar ser atingido! Experimente!"
					));
					sTranslations.Add("With Grumpybottom equipped you can ground pound!", new Translation(
						"Avec Grumpybottom equipe, tu peux taper au sol!",
						"Con el Grumpybottom equipado puedes golpear el suelo!",
						"Com o Grumpybottom equipado, voce pode moer libra!"
					));
					sTranslations.Add("Tap both sides of the screen at once.", new Translation(
						"Tape sur les deux cotes de l'ecran en meme temps.",
						"Toca ambos lados de la pantalla a la vez.",
						"Bata nos dois lados da tela ao mesmo tempo."
					));
					sTranslations.Add("Use it to clear out slime toads and freeze slimeballs.", new Translation(
						"Utilise-le pour eliminer les crapauds gluants et geler les boules gluantes.",
						"usalo para eliminar los sapos de baba y congelar las bolas de baba.",
						"Use-a para limpar sapos de lama e congelar bolas finas."
					));
					sTranslations.Add("But ground pound also breaks cracked blocks so be careful!", new Translation(
						"Mais le marteau piqueur casse aussi les blocs fissures, alors fais attention!",
						"Pero el golpe en el suelo tambien rompe los bloques agrietados, asI que ten cuidado",
						"Mas o grumpybottom tambem quebra blocos rachados, portanto tenha cuidado!"
					));
					sTranslations.Add("P.S. Down-swiping also ground pounds! Try both!", new Translation(
						"P.S. Le balayage vers le bas permet aussi de taper au sol! Essaie les deux!",
						"P.D. El deslizamiento hacia abajo tambien golpea el suelo! Prueba ambos",
						"P.S. Down-swiping tambem triturar libras! Experimente os dois!"
					));
					sTranslations.Add("You caught a wild critter!", new Translation(
						"Tu as attrape une creature sauvage!",
						"Has capturado un bicho salvaje!",
						"Voce pegou uma criatura selvagem!"
					));
					sTranslations.Add("Now you can equip this critter from the hub.", new Translation(
						"Tu peux maintenant l'equiper depuis le hub.",
						"Ahora puedes equipar este bicho desde el centro.",
						"Agora voce pode equipar esta criatura a partir do centro."
					));
					sTranslations.Add("Critters give you useful perks and bonuses!", new Translation(
						"Les creatures te donnent des avantages et des bonus utiles!",
						"Los bichos te dan utiles ventajas y bonificaciones.",
						"Os criterios lhe dao vantagens e bÃ´nus Ãºtei"
					));
					sTranslations.Add("Keep catching critters to complete your collection!", new Translation(
						"Continue d'attraper des creatures pour completer ta collection!",
						"Sigue atrapando bichos para completar tu coleccion!",
						"Continue pegando bichos para completar sua colecao!"
					));
					// Upper-case UI labels are keyed in upper case because the lookup does not
					// fold case.
					sTranslations.Add("NEW HIGH SCORE", new Translation(
						"NOUVEAU SCORE ELEVE",
						"NUEVO PUNTO ALTO",
						"NOVO ELEVADO ESCORDO"
					));
					sTranslations.Add("FINISH THE TUTORIAL TO GET GOALS!", new Translation(
						"TERMINE LE TUTORIEL POUR OBTENIR DES BUTS!",
						"TERMINA EL TUTORIAL PARA CONSEGUIR OBJETIVOS!",
						"TERMINE O TUTORIAL PARA OBTER OBJETIVOS!"
					));
					sTranslations.Add("Restart the run?", new Translation(
						"Redemarrer la course?",
						"Recomenzar la carrera?",
						"Reiniciar a corrida?"
					));
					// Upper-case twin of the previous key. Both map to the same localized strings
					// because the lookup is case-sensitive.
					sTranslations.Add("RESTART THE RUN?", new Translation(
						"Redemarrer la course?",
						"Recomenzar la carrera?",
						"Reiniciar a corrida?"
					));
					sTranslations.Add("Second Wind", new Translation(
						"Continuer",
						"Continuar",
						"Continuar"
					));
					sTranslations.Add("YES", new Translation(
						"OUI",
						"SI",
						"SIM"
					));
					sTranslations.Add("NO", new Translation(
						"NON",
						"NO",
						"NAO"
					));
					sTranslations.Add("GOALS", new Translation(
						"OBJECTIFS",
						"GOLES",
						"OBJETIVOS"
					));
					sTranslations.Add("GOAL COMPLETE!", new Translation(
						"OBJECTIF COMPLET!",
						"GOL COMPLETO!",
						"OBJETIVO COMPLETO!"
					));
					sTranslations.Add("TAP TO SPIN!", new Translation(
						"TAPER POUR SPINNER!",
						"TAP PARA GIRAR!",
						"TOQUE PARA GIRAR!"
					));
					// The third string is the same as the English key, so in that language the
					// label comes back with the same text.
					sTranslations.Add("EQUIPPED", new Translation(
						"EQUIPE",
						"EQUIPADO",
						"EQUIPPED"
					));
					sTranslations.Add("EARN A SPIN", new Translation(
						"GAGNEZ UN SPIN",
						"GANA UN GOLPE",
						"AO ABRIGO"
					));
					sTranslations.Add("EARN A SPIN!", new Translation(
						"GAGNEZ UN SPIN!",
						"GANAR UN GOLPE!",
						"ACOMPANHA UMA ESPINHA!"
					));
					// "EARN A" and "SPIN!" are keys separate from "EARN A SPIN!", so a label split
					// across two text pieces is looked up piece by piece, and each piece must
					// match exactly.
					sTranslations.Add("EARN A", new Translation(
						"GAGNEZ",
						"GANA",
						"GANHAR"
					));
					sTranslations.Add("SPIN!", new Translation(
						"SPIN!",
						"GIRAR",
						"GIRO"
					));
					sTranslations.Add("BEST:", new Translation(
						"TOP:",
						"MAX:",
						"MAX:"
					));
					sTranslations.Add("OPTIONS", new Translation(
						"OPTIONS",
						"OPCIONES",
						"OPCAES"
					));
					sTranslations.Add("SETTINGS", new Translation(
						"FACTORS",
						"AJUSTES",
						"CONFIGURACOES"
					));
					sTranslations.Add("RESET DATA", new Translation(
						"RESET",
						"REAJUSTAR DATOS",
						"DADOS RESET"
					));
					sTranslations.Add("Exit to Hub?", new Translation(
						"Sortir du Hub?",
						"Salir al Hub?",
						"Saida para Hub?"
					));
					sTranslations.Add("This spinner's on break! Check back soon.", new Translation(
						"Ce spinner est en pause! Revenez bientot.",
						"Este spinner esta en pausa! Vuelva a comprobarlo pronto.",
						"Este spinner esta em pausa! Verifique em breve."
					));
					sTranslations.Add("Are you sure? All save data will be lost.", new Translation(
						"Vous etes sur?",
						"Esta seguro? Todos los datos guardados se perderan.",
						"Voce tem certeza? Todos os dados salvos serao perdidos."
					));
					// The key keeps its mixed case exactly, so only input with this same casing is
					// translated. "ALL GOALS COMPLETE!" would miss it and pass through unchanged.
					sTranslations.Add("ALL gOALS COMPLETE!", new Translation(
						"TOUS LES REGLAGES SONT COMPLETES!",
						"TODOS LOS OBJETIVOS COMPLETADOS!",
						"TODOS OS GOALS COMPLETOS!"
					));
					sTranslations.Add("Alien Collection", new Translation(
						"Collection",
						"Coleccion Alien",
						"Colecao alienigena"
					));
					// Upper-case twin of "Alien Collection", kept for the same case-sensitive
					// lookup.
					sTranslations.Add("ALIEN COLLECTION", new Translation(
						"Collection",
						"COLECCION DE ALIENS",
						"COLECAO ALIENIGENA"
					));
					sTranslations.Add("Browse, purchase and equip new aliens to play with!", new Translation(
						"Parcourez, achetez et equipez de nouveaux extraterrestres pour jouer avec!",
						"Busca, compra y equipa nuevos alienigenas para jugar!",
						"Navegue, compre e equipe novos alienigenas para brincar!"
					));
					sTranslations.Add("HAT SHOP", new Translation(
						"Boutique",
						"Tienda de sombreros",
						"Loja do chapeu"
					));
					sTranslations.Add("CRITTER CORRAL", new Translation(
						"Le refuge des creatures",
						"Corral de bichos",
						"Criterio Corral"
					));
					sTranslations.Add("TREASURE TROVE", new Translation(
						"Tresor",
						"Tesoro",
						"Trovoada do Tesouro"
					));
					sTranslations.Add("LIBRARY", new Translation(
						"Bibliotheque",
						"Biblioteca",
						"Biblioteca"
					));
					sTranslations.Add("Are you sure you want to quit?", new Translation(
						"Tu es sur de vouloir arreter?",
						"Estas seguro de que quieres dejarlo?",
						"Voce tem certeza de que quer desistir?"
					));
					sTranslations.Add("Get fancy with tons of fashionable head garments to buy and wear.", new Translation(
						"Soyez chic avec des tonnes de chapeaux a la mode a acheter et a porter.",
						"Ponte elegante con toneladas de prendas de moda para la cabeza que puedes comprar y usar.",
						"Fique chique com toneladas de peças de vestuario de cabeca da moda para comprar e usar."
					));
					// Long descriptions are keyed as whole paragraphs, so any change to the
					// English wording or spacing stops the match and the English text is shown.
					sTranslations.Add("Critters are both cute and helpful! Buy a critter copy to give one of your runs an awesome boost! Or find and catch a critter in the wild to make them permanently available.", new Translation(
						"Les creatures sont a la fois mignonnes et utiles! Achetez une copie de creature pour donner un coup de pouce a l'une de vos courses! Ou trouve et attrape une creature dans la nature pour la rendre disponible en permanence.",
						"Los bichos son tan bonitos como utiles. Compra una copia de un bicho para darle a una de tus carreras un impulso impresionante. O encuentra y atrapa un bicho en la naturaleza para que este disponible de forma permanente.",
						"Os criterios sao ao mesmo tempo bonitinhos e uteis! Compre uma copia de critter para dar a uma de suas series um incrivel impulso! Ou encontre e pegue uma criatura na natureza para torna-las permanentemente disponiveis."
					));
					sTranslations.Add("Complete goals to earn stars, get enough stars to collect new Treasure! Find out what secrets await you in the Treasure Trove.", new Translation(
						"Remplissez des objectifs pour gagner des etoiles, obtenez suffisamment d'etoiles pour collecter de nouveaux tresors! Decouvre les secrets qui t'attendent dans le coffre au tresor.",
						"Completa objetivos para ganar estrellas, consigue suficientes estrellas para recoger nuevos tesoros! Descubre que secretos te esperan en el Tesoro.",
						"Objetivos completos para ganhar estrelas, conseguir estrelas suficientes para coletar novos tesouros! Descubra os segredos que esperam por voce no Trovo do Tesouro."
					));
					sTranslations.Add("Knowledge is power! Here you can view information and statistics on your gameplay history.", new Translation(
						"Le savoir, c'est le pouvoir! Ici, tu peux consulter des informations et des statistiques sur ton historique de jeu.",
						"El conocimiento es poder! AquI puedes ver informacion y estadIsticas sobre tu historial de juego.",
						"Conhecimento e poder! Aqui voce pode ver informacoes e estatisticas sobre sua historia de jogo."
					));
				}

				// Prefix table for statistics lines whose value follows the label. Translate tests
				// these prefixes with StartsWith in list order and returns on the first hit.
				if(sStartWith == null) {
					sStartWith = new List<StartWithTranslation>();
					// The prefix and each localized form end in the same "<color" tail, so the
					// colour tag that follows the English label still starts right after the
					// swapped label.
					sStartWith.Add(new StartWithTranslation(
						"Best Score: <color",
						"Meilleur score : <color",
						"Mejor puntuacion: <color",
						"Melhor pontuacao: <color"
					));
					// This prefix stops before "<color" in every language. Whatever follows the
					// prefix is appended unchanged after the replacement text.
					sStartWith.Add(new StartWithTranslation(
						"Completion: ",
						"Completer : ",
						"Finalizacion: ",
						"Conclusao: "
					));
					// The Spanish and Portuguese forms are identical to the English prefix, so in
					// those languages the line is rewritten with the same text.
					sStartWith.Add(new StartWithTranslation(
						"Critter Slots: <color",
						"Emplacements pour les creatures : <color",
						"Critter Slots: <color",
						"Critter Slots: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Critters: <color",
						"Critters : <color",
						"Bichos: <color",
						"Criterios: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Deaths by 4-Way Turret: <color",
						"Morts par tourelle a 4 voies : <color",
						"Muertes por torreta de 4 vias: <color",
						"Mortes por torre de 4 vias: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Deaths by Incoming Block: <color",
						"Deces par Blocage entrant : <color",
						"Muertes por bloque entrante: <color",
						"Mortes por bloco de entrada: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Deaths by Mine: <color",
						"Deces par mine : <color",
						"Muertes por mina: <color",
						"Mortes por Mina: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Deaths by Rising Slime: <color",
						"Morts par Bave montante : <color",
						"Muertes por baba ascendente: <color",
						"Mortes por Lodo Ascendente: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Deaths by Slime Toad: <color",
						"Deces par Slime Toad : <color",
						"Muertes por sapo de baba: <color",
						"Mortes por Sapo Lodo: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Deaths by Slimeball: <color",
						"Deces par Slimeball : <color",
						"Muertes por Slimeball: <color",
						"Mortes por Slimeball: <color"
					));
					// This prefix ends at the colon and has no "<color" tail, so everything after
					// the colon, including any tag that follows, is kept as it is.
					sStartWith.Add(new StartWithTranslation(
						"Deaths by Spinning Turret:",
						"Deces dus a la tourelle tournante :",
						"Muertes por torreta giratoria:",
						"Mortes por torre giratoria:"
					));
					sStartWith.Add(new StartWithTranslation(
						"Goals: <color",
						"Objectifs : <color",
						"Goles: <color",
						"Objetivos: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Keys Collected: <color",
						"Cles collectees : <color",
						"Llaves recogidas: <color",
						"Chaves coletadas: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Nuts Collected: <color",
						"Noix collectees : <color",
						"Tuercas recogidas: <color",
						"Nuts Recolhidos: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Rows Climbed: <color",
						"Rangs grimpes : <color",
						"Filas escaladas: <color",
						"Linhas Trepadas: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Secret Rooms Entered: <color",
						"Salles secretes penetrees : <color",
						"Cuartos secretos entrados: <color",
						"Salas Secretas Entradas: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Total Deaths: <color",
						"Total des deces : <color",
						"Muertes totales: <color",
						"Total de Mortes: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Total Runs: <color",
						"Nombre total de courses : <color",
						"Total de carreras: <color",
						"Total de Corridas: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Treasure: <color",
						"Tresors : <color",
						"Tesoro: <color",
						"Tesouro: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Aliens: <color",
						"Aliens : <color",
						"Aliens: <color",
						"Aliens: <color"
					));
					sStartWith.Add(new StartWithTranslation(
						"Hats: <color",
						"Chapeaux : <color",
						"Sombreros: <color",
						"Chapeus: <color"
					));
				}

				// sIgnore is filled last, element by element from IGNORE. Its Contains check is an
				// exact, case-sensitive string comparison.
				if(sIgnore == null) {
					sIgnore = new List<string>();
					for(int i=0; i<IGNORE.Length; i++) {
						sIgnore.Add(IGNORE[i]);
					}
				}

				// Stage one, exact key. This check runs before the ignore check, so a string
				// present both in sTranslations and in IGNORE would be translated rather than
				// kept.
				if(sTranslations.ContainsKey(inText)) {
					return sTranslations[inText].GetTranslation();
				} else if(sIgnore.Contains(inText)) {
					return inText;
				} else if(inText.StartsWith("SSB2_")) {
					return inText;
				} else {
					// Stage four, prefix table. The first prefix the input starts with decides the
					// result, and the pattern stage is skipped.
					for(int i=0; i<sStartWith.Count; i++) {
						// StartsWith with no comparison argument compares using the current
						// culture and is case-sensitive.
						if(inText.StartsWith(sStartWith[i].mEN)) {
							// Replace swaps every occurrence of the English prefix, not only the
							// leading one. In French, if GetTranslation yields the French form,
							// "Goals: <color=#fff>7</color>" becomes "Objectifs :
							// <color=#fff>7</color>".
							return inText.Replace(sStartWith[i].mEN, sStartWith[i].GetTranslation());
						}
					}
					// Stage five, placeholder patterns. The first entry that Found accepts
					// produces the result, as in TranslateSetItemForMission.
					if(sReplacements != null) {
						for(int i=0; i<sReplacements.Count; i++) {
							if(sReplacements[i].Found(inText)) {
								return sReplacements[i].GetTranslation(inText);
							}
						}
					}
				}
			} catch(Exception) {}

			// Reached when no stage matched, or when the empty catch swallowed an exception thrown
			// while building or searching the tables. In both cases the caller gets its own text
			// back.
			return inText;
		}
	}
}
