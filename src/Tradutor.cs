/*
 * Maps a numeric language index to fixed interface text for a bingo game with a penalty-kick bonus
 * round. Each static method holds one phrase and switches on the index: 0 gives Portuguese, 1
 * English and 2 Spanish. Any other value, including negatives, falls out of the switch and returns
 * null. No state is shared, and calls can come in any order, because each method reads only its
 * argument. Several phrases repeat under different method names, so changing a word in one place
 * does not update its twin.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The class derives from MonoBehaviour but declares no fields, and every method is static, so
/// callers use Tradutor.saldo(lang) without a scene instance.
/// </summary>
[System.Serializable]
public class Tradutor : MonoBehaviour {
	
	/// <summary>
	/// Balance label. Portuguese and Spanish share the same word, so indexes 0 and 2 return
	/// identical text.
	/// </summary>
	public static string saldo(int lang) {
		switch (lang) {
		case 0: return "SALDO"; break;
		case 1: return "BALANCE"; break;
		case 2: return "SALDO"; break;
		// An index outside 0 to 2 reaches this default and then the null return below. Every
		// method in the class has this shape, so callers must be ready for null.
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// For indexes 1 and 2 this returns the same text as ganho. Only index 0 differs, so the two
	/// methods are not interchangeable for Portuguese.
	/// </summary>
	public static string ganhou(int lang) {
		switch (lang) {
		case 0: return "GANHOU"; break;
		case 1: return "WINS"; break;
		case 2: return "GANANCIAS"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Differs from ganhou only at index 0, where the Portuguese form is GANHO instead of GANHOU.
	/// </summary>
	public static string ganho(int lang) {
		switch (lang) {
		case 0: return "GANHO"; break;
		case 1: return "WINS"; break;
		case 2: return "GANANCIAS"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Jackpot label. The same concept appears in the rule titles returned by tabela_regra12.
	/// </summary>
	public static string acumulado(int lang) {
		switch (lang) {
		case 0: return "ACUMULADO"; break;
		case 1: return "JACKPOT"; break;
		case 2: return "BOTE"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// The rule text in tabela_regra4 names this button by its label in each language. Renaming the
	/// button here leaves that paragraph quoting the old name.
	/// </summary>
	public static string trocar(int lang) {
		switch (lang) {
		case 0: return "TROCAR CARTELAS"; break;
		case 1: return "CHANGE CARDS"; break;
		case 2: return "CAMBIAR CARTONES"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Plural card label. The singular form lives in cartela_s.
	/// </summary>
	public static string cartela(int lang) {
		switch (lang) {
		case 0: return "CARTELAS"; break;
		case 1: return "CARDS"; break;
		case 2: return "CARTONES"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Singular card label. The Spanish value contains an accented character, so the font showing
	/// it needs that glyph.
	/// </summary>
	public static string cartela_s(int lang) {
		switch (lang) {
		case 0: return "CARTELA"; break;
		case 1: return "CARD"; break;
		case 2: return "CARTÓN"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Per-bet label. Compare apostatotal, which labels the combined stake.
	/// </summary>
	public static string aposta(int lang) {
		switch (lang) {
		case 0: return "APOSTA"; break;
		case 1: return "BET"; break;
		case 2: return "APUESTA"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Total-stake label. tabela_regra13 describes a total bet of 4 or more in words, but nothing
	/// here computes that figure.
	/// </summary>
	public static string apostatotal(int lang) {
		switch (lang) {
		case 0: return "APOSTA TOTAL"; break;
		case 1: return "TOTAL BET"; break;
		case 2: return "APUESTA TOTAL"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Returns the word for "off" in each language, not a word matching the method name. When this
	/// label is shown is left to the caller.
	/// </summary>
	public static string auto(int lang) {
		switch (lang) {
		case 0: return "DESLIGA"; break;
		case 1: return "OFF"; break;
		case 2: return "APAGADO"; break;
		default: break;
		}
		return null;
	}	

	/// <summary>
	/// tabela_regra1 quotes this label (JOGAR, PLAY, JUGAR) inside its paragraph, so the two texts
	/// should change together.
	/// </summary>
	public static string jogar(int lang) {
		switch (lang) {
		case 0: return "JOGAR"; break;
		case 1: return "PLAY"; break;
		case 2: return "JUGAR"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// tabela_regra9 refers to this button as SIM, YES or SÍ. The Spanish value carries an accent.
	/// </summary>
	public static string sim(int lang) {
		switch (lang) {
		case 0: return "SIM"; break;
		case 1: return "YES"; break;
		case 2: return "SÍ"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// English and Spanish both return NO. tabela_regra9 quotes NÃO and NO for this button.
	/// </summary>
	public static string nao(int lang) {
		switch (lang) {
		case 0: return "NÃO"; break;
		case 1: return "NO"; break;
		case 2: return "NO"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Question shown before an extra-ball purchase. The Spanish value opens with an inverted
	/// question mark, so it needs a font that has that glyph.
	/// </summary>
	public static string comprarextra(int lang) {
		switch (lang) {
		case 0: return "GOSTARIA DE COMPRAR UMA BOLA EXTRA?"; break;
		case 1: return "WOULD YOU LIKE TO BUY AN EXTRA BALL?"; break;
		case 2: return "¿QUISIERAS COMPRAR UNA BOLA EXTRA?"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Shortfall message that suggests adjusting the bet or inserting coins. Compare
	/// semcreditoextra, which only suggests inserting coins.
	/// </summary>
	public static string semcredito(int lang) {
		switch (lang) {
		case 0: return "MOEDAS INSUFICIENTES. AJUSTE A APOSTA OU INSIRA MOEDAS."; break;
		case 1: return "INSUFFICIENT COIN. ADJUST THE BET OR INSERT COIN."; break;
		case 2: return "MONEDAS INSUFICIENTES. AJUSTE LA APUESTA O INSERA MONEDAS."; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Shorter shortfall message with no advice about the bet, fitting a purchase whose price the
	/// player cannot change.
	/// </summary>
	public static string semcreditoextra(int lang) {
		switch (lang) {
		case 0: return "MOEDAS INSUFICIENTES. INSIRA MOEDAS."; break;
		case 1: return "INSUFFICIENT COIN. INSERT COIN."; break;
		case 2: return "MONEDAS INSUFICIENTES. INSERA MONEDAS."; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// The minimum of 1 is part of the literal in all three languages. A different minimum used
	/// elsewhere would not change this message.
	/// </summary>
	public static string apostaminima(int lang) {
		switch (lang) {
		case 0: return "APOSTA MÍNIMA: 1"; break;
		case 1: return "MINIMUM BET: 1"; break;
		case 2: return "APUESTA MÍNIMA: 1"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Label for opening every card at once. The Spanish value uses CARTAS, while cartela uses
	/// CARTONES.
	/// </summary>
	public static string abrirtodas(int lang) {
		switch (lang) {
		case 0: return "ABRIR TODAS AS CARTELAS"; break;
		case 1: return "OPEN ALL CARDS"; break;
		case 2: return "ABRIR TODAS LAS CARTAS"; break;
		default: break;
		}
		return null;
	}	
	
	/// <summary>
	/// Caption for the extra-ball price. The amount itself is not part of this string and must be
	/// shown separately.
	/// </summary>
	public static string precoextra(int lang) {
		switch (lang) {
		case 0: return "PREÇO DA BOLA EXTRA"; break;
		case 1: return "EXTRA BALL PRICE"; break;
		case 2: return "PRECIO DE LA BOLA EXTRA"; break;
		default: break;
		}
		return null;
	}	
	
	/// <summary>
	/// Plain greeting with no placeholders.
	/// </summary>
	public static string boasorte(int lang) {
		switch (lang) {
		case 0: return "BOA SORTE"; break;
		case 1: return "GOOD LUCK"; break;
		case 2: return "BUENA SUERTE"; break;
		default: break;
		}
		return null;
	}	

	/// <summary>
	/// Prompt asking the player to place a bet. The Spanish wording is shorter and has no polite
	/// lead-in.
	/// </summary>
	public static string facaaposta(int lang) {
		switch (lang) {
		case 0: return "POR FAVOR FAÇA A SUA APOSTA"; break;
		case 1: return "PLEASE PLACE YOUR BET"; break;
		case 2: return "REALIZA TU APUESTA"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Heading for the rules table. The section titles and paragraphs that follow come from the
	/// other tabela_ methods.
	/// </summary>
	public static string tabela_titulo1(int lang) {
		switch (lang) {
		case 0: return "REGRAS DO JOGO"; break;
		case 1: return "GAME RULES"; break;
		case 2: return "REGLAS DEL JUEGO"; break;
		default: break;
		}
		return null;
	}

	/// <summary>
	/// Section title for the game description.
	/// </summary>
	public static string tabela_jogo(int lang) {
		switch (lang) {
		case 0: return "O JOGO"; break;
		case 1: return "THE GAME"; break;
		case 2: return "EL JUEGO"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Section title for the betting explanation that tabela_regra3 provides.
	/// </summary>
	public static string tabela_aposta(int lang) {
		switch (lang) {
		case 0: return "SUA APOSTA"; break;
		case 1: return "YOUR BET"; break;
		case 2: return "TU APUESTA"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Section title for the card explanation that tabela_regra4 provides.
	/// </summary>
	public static string tabela_cartelabingo(int lang) {
		switch (lang) {
		case 0: return "CARTELAS DO BINGO"; break;
		case 1: return "BINGO CARDS"; break;
		case 2: return "CARTONES DE BINGO"; break;
		default: break;
		}
		return null;
	}	
	
	/// <summary>
	/// Long rules paragraph. The figures of 30 drawn balls and 10 winning patterns per card are
	/// fixed in the text, so a change to those game values elsewhere needs a matching edit here.
	/// </summary>
	public static string tabela_regra1(int lang) {
		switch (lang) {
		case 0: return "O botão JOGAR inicia o jogo de bingo no modo normal de velocidade; no modo TURBO as bolas são lançadas mais rapidamente. Em todos modos 30 bolas são lançadas. As cartelas irão automaticamente marcar em vermelho os números sorteados. Há 10 possíveis combinações de ganhos por cartela, as quais são mostradas na parte superior da tela. As combinações vitoriosas são marcadas em verde nas cartelas. Para as combinações de ganhos que restam apenas um numero para vitória, o numero vitorioso é mostrado em amarelo."; break;
		case 1: return "The PLAY button starts the bingo game at normal speed; TURBO triggers rapid ball draw. In all game modes 30 bingo balls are drawn to begin with. Your cards will automatically have the matching numbers highlighted in red. There are 10 possible winning combinations per card. Each winning pattern and the current corresponding winnings are displayed above the balls drawn in the game. Complete winning patterns are marked in green on your cards. For winning patterns that are only one number short of completion, the missing number is highlighted in yellow."; break;
		case 2: return "El botón JUGAR inicia el juego de bingo a velocidad normal; TURBO activa una salida rápida de la bola. En todos los modos de juego, salen 30 bolas de bingo para comenzar.Los números coincidentes se resaltarán automáticamente en rojo en tus cartones. Hay 10 combinaciones ganadoras posibles por cartón. Las combinaciones ganadoras y las correspondientes victorias actuales se muestran arriba de las bolas que salen en el juego.Las combinaciones ganadoras completas se marcan en verde en tus cartones.Para las combinaciones ganadoras a las que les falta solo un número para estar completas, el número faltante se resalta en amarillo."; break;
		default: break;
		}
		return null;
	}

	/// <summary>
	/// One-sentence rule: when patterns overlap on a card, only the highest win is paid.
	/// </summary>
	public static string tabela_regra2(int lang) {
		switch (lang) {
		case 0: return "Em qualquer cartela, somente o maior prêmio é pago quando  sobreposto por outro."; break;
		case 1: return " On any card, only the highest value win is paid when a pattern is overlapped."; break;
		case 2: return "En cualquier cartón, solo se paga la victoria de mayor valor cuando se superpone una combinación."; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Betting rules that name the game BINGO GOAL and describe the + and - buttons. The wording is
	/// literal and is not built from other labels.
	/// </summary>
	public static string tabela_regra3(int lang) {
		switch (lang) {
		case 0: return "Ao entrar no jogo BINGO GOAL selecione a quantidade de moedas que deseja apostar. O total disponível é mostrado no seu saldo no topo da tela. Aumente ou diminua a aposta clicando nos botões de + e -."; break;
		case 1: return "On entering BINGO GOAL select the amount of coins you wish to bet in the game. The amount that is available for you to play with is visible at the top of the screen. Increase or decrease your bet by clicking on the + and/ or - signs."; break;
		case 2: return "Al ingresar a BINGO GOAL, selecciona la cantidad de monedas que deseas apostar en el juego.El monto que está disponible para que juegues se visualiza en la parte superior de la pantalla.Aumenta o disminuye tu apuesta haciendo clic en los signos + o -."; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Card rules stating a range of 1 to 4 cards, with all 4 on by default. These limits appear
	/// only as text and are not read from any setting.
	/// </summary>
	public static string tabela_regra4(int lang) {
		switch (lang) {
		case 0: return "Por padrão todas as 4 cartelas são ativadas: Essa configuração pode ser alterada clicando nos botões +/- das cartelas. Quanto mais cartelas você jogar mais chances tem de ganhar. Você pode jogar com 1 até 4 cartelas. Caso queira você pode trocar os números das cartelas clicando no botão Trocar Cartelas que sorteia novos números aleatóriamente. Você pode trocar as cartelas tantas vezes quanto desejar antes de iniciar a jogada."; break;
		case 1: return "By default all bingo cards are activated: This setting can be changed on the Cards clicking + or - accordingly. The more bingo cards being played,the higher the win chances are. You can play with either 1 or up to 4 cards. If necessary you can change the winning numbers on the cards before the game. Click on CHANGE CARDS and ALL the cards will change randomly; you can change the cards as often as you like before the game."; break;
		case 2: return "Por defecto, se activan todos los cartones del bingo:Esta configuración puede cambiarse en los cartones haciendo clic en + o - según corresponda.Cuantos más cartones del bingo se muestren, mayores son las probabilidades de ganar.Puedes jugar con 1 o hasta 4 cartones. Si es necesario, puedes cambiar los números ganadores en los cartones antes del juego.Haz clic en CAMBIAR CARTONES y TODOS los cartones se cambiarán al azar; puedes cambiar los cartones con la frecuencia que desees antes del juego"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Legal disclaimer. Each variant begins with a dash so it reads as a list item.
	/// </summary>
	public static string tabela_regra5(int lang) {
		switch (lang) {
		case 0: return "- Defeitos de funcionamento cancelam as jogadas e pagamentos."; break;
		case 1: return "- Malfunction voids all pays and plays."; break;
		case 2: return "- Las fallas anulan todos los juegos y los pagos."; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Section title for the winning-pattern table, despite the method's rule-numbered name.
	/// </summary>
	public static string tabela_regra6(int lang) {
		switch (lang) {
		case 0: return "COMBINAÇÕES"; break;
		case 1: return "PATTERNS"; break;
		case 2: return "COMBINACIONES"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Note under the pattern table that the listed values are multiplied by the bet.
	/// </summary>
	public static string tabela_regra7(int lang) {
		switch (lang) {
		case 0: return "Esses valores são multiplicados pelo valor da aposta."; break;
		case 1: return "These values are multiplied by the bet level."; break;
		case 2: return "Estos valores se multiplican por el nivel de apuesta."; break;
		default: break;
		}
		return null;
	}

	/// <summary>
	/// Section title for the extra-ball rules paragraph that tabela_regra9 returns.
	/// </summary>
	public static string tabela_regra8(int lang) {
		switch (lang) {
		case 0: return "REGRAS DA BOLA EXTRA"; break;
		case 1: return "EXTRA BALL RULES"; break;
		case 2: return "REGLAS SOBRE LAS BOLAS EXTRA"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Extra-ball rules. The cap of 12 extra balls is written into each language's literal. The
	/// paragraph also quotes the YES and NO labels from sim and nao.
	/// </summary>
	public static string tabela_regra9(int lang) {
		switch (lang) {
		case 0: return "Depois de lançar as bolas regulares, você tem a opção de comprar até 12 bolas extras. Clicando no botão SIM permite você comprar uma bola extra pelo valor que será mostrado. O valor depende das propabilidades de ganho. Caso as propabilidade de ganho aumentem, o valor da bola extra também aumenta. Caso você não queira comprar bolas extras, basta clicar no botão NÃO que finaliza a jogada atual e transfere os ganhos para a sua conta. Você pode então iniciar uma nova jogada."; break;
		case 1: return "After launching the regular balls, you have the option to buy up to 12 extra balls. Clicking the YES button allows you to buy an extra ball by value which will be displayed. The value depends on the winning propensities. If the propensity to gain increases, the value of the extra ball also increases. If you do not want to buy extra balls, just click the NO button that finishes the move and transfers the winnings to your account. You can then start a new move."; break;
		case 2: return "Luego del tiro habitual de las bolas, tienes la opción de comprar hasta 12 bolas extra. Al hacer clic en SÍ, compras una bola extra al costo que se muestra. El costo depende de las probabilidades actuales de ganar. Si las probabilidades de ganar aumentan, el costo de la siguiente bola extra también aumenta. Si no quieres tirar nuevas pelotas, simplemente haz clic en NO para finalizar la ronda actual y transferir las victorias de la ronda a tu cuenta. Luego, puedas comenzar un nuevo juego."; break;
		default: break;
		}
		return null;
	}

	/// <summary>
	/// Returns the same three strings as bonus_bonus, so editing one leaves the other unchanged.
	/// </summary>
	public static string tabela_regra10(int lang) {
		switch (lang) {
		case 0: return "JOGO BONUS"; break;
		case 1: return "BONUS GAME"; break;
		case 2: return "JUEGO EXTRA"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// English and Spanish add a second sentence about picking a target, which matches bonus_msg.
	/// The Portuguese variant has only the first sentence.
	/// </summary>
	public static string tabela_regra11(int lang) {
		switch (lang) {
		case 0: return "Caso você acerte o prêmio Bonus em uma das cartelas, você iniciará o BÔNUS DO PÊNALTI."; break;
		case 1: return "If you manage to get the Bonus pattern on one of your cards, you get through to the Penalty Kick Bonus. Click to pick a target to hit the goal."; break;
		case 2: return "Si logras obtener el patrón extra en una de tus tarjetas, consigues el bonus de tiro penal. Haz clic para elegir un destino para hacer el gol."; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Section title for the jackpot rules, using the same word as acumulado for Portuguese and
	/// Spanish.
	/// </summary>
	public static string tabela_regra12(int lang) {
		switch (lang) {
		case 0: return "REGRAS DO ACUMULADO"; break;
		case 1: return "JACKPOT RULES"; break;
		case 2: return "REGLAS DEL BOTE"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Jackpot conditions, stated as 4 open cards, a total bet of at least 4 and bingo within 30
	/// balls. These are text only, and nothing here checks them.
	/// </summary>
	public static string tabela_regra13(int lang) {
		switch (lang) {
		case 0: return "Para ganhar o Jackpot Progressivo você precisa jogar com todas as 4 cartelas abertas e uma aposta total de 4 ou maior e ganhar um Bingo com no máximo 30 bolas extraídas."; break;
		case 1: return "In order to win the Progressive Jackpot you must play with all 4 cards open at a total bet of 4 or higher and hit the Bingo out of a maximum of 30 balls drawn."; break;
		case 2: return "Para ganar el bote progresivo, debes jugar con las 4 cartas abiertas con una apuesta total de 4 o más y hacer bingo con un máximo de 30 bolas tiradas."; break;
		default: break;
		}
		return null;
	}

	/// <summary>
	/// Returns the same strings as bt_voltar.
	/// </summary>
	public static string tabela_btsair(int lang) {
		switch (lang) {
		case 0: return "VOLTAR AO JOGO"; break;
		case 1: return "BACK TO GAME"; break;
		case 2: return "VOLVER AL JUEGO"; break;
		default: break;
		}
		return null;
	}

	/// <summary>
	/// Menu label for the sound option.
	/// </summary>
	public static string menu_som(int lang) {
		switch (lang) {
		case 0: return "SONS"; break;
		case 1: return "SOUND"; break;
		case 2: return "SONIDO"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Menu label that leads to the rules table.
	/// </summary>
	public static string menu_regras(int lang) {
		switch (lang) {
		case 0: return "REGRAS"; break;
		case 1: return "RULES"; break;
		case 2: return "REGLAS"; break;
		default: break;
		}
		return null;
	}

	/// <summary>
	/// Each literal is converted with ToUpper at call time, which uses the current culture's casing
	/// rules. For example, index 0 yields "ESCOLHA UM ALVO PARA CHUTAR A GOL." for Portuguese text.
	/// The result can vary if the culture's rules treat a letter differently.
	/// </summary>
	public static string bonus_msg(int lang) {
		switch (lang) {
		case 0: return "Escolha um alvo para chutar a gol.".ToUpper(); break;
		case 1: return "Click to pick a target to hit the goal.".ToUpper(); break;
		case 2: return "Haz clic para elegir un destino para hacer el gol.".ToUpper(); break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Indexes 0 and 2 pass through ToUpper while index 1 returns its literal directly. All three
	/// literals are already upper case, so the visible text has the same casing. Each ends with a
	/// colon, with the amount presumably shown next to it.
	/// </summary>
	public static string bonus_ganhou(int lang) {
		switch (lang) {
		case 0: return "VOCÊ GANHOU:".ToUpper(); break;
		case 1: return "YOU HAVE WON:"; break;
		case 2: return "GANASTE:".ToUpper(); break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Returns the same strings as tabela_btsair.
	/// </summary>
	public static string bt_voltar(int lang) {
		switch (lang) {
		case 0: return "VOLTAR AO JOGO"; break;
		case 1: return "BACK TO GAME"; break;
		case 2: return "VOLVER AL JUEGO"; break;
		default: break;
		}
		return null;
	}	
	
	/// <summary>
	/// Success caption for the bonus round. Only the Spanish variant carries exclamation marks,
	/// including the inverted opening one.
	/// </summary>
	public static string bonus_parabens(int lang) {
		switch (lang) {
		case 0: return "PARABÉNS"; break;
		case 1: return "CONGRATULATIONS"; break;
		case 2: return "¡FELICITACIONES!"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Miss caption for the bonus round. Only the English variant ends with a period.
	/// </summary>
	public static string bonus_errou(int lang) {
		switch (lang) {
		case 0: return "NÃO FOI DESSA VEZ"; break;
		case 1: return "IT DIDN'T HAPPEN THIS TIME."; break;
		case 2: return "NO FUE DE ESTA VEZ"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Name of the bonus round. The Portuguese value contains a cedilla and a circumflex.
	/// </summary>
	public static string bonus_nome(int lang) {
		switch (lang) {
		case 0: return "COBRANÇA DE PÊNALTI"; break;
		case 1: return "PENALTY KICK"; break;
		case 2: return "TIRO PENAL"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Returns the same strings as tabela_regra10.
	/// </summary>
	public static string bonus_bonus(int lang) {
		switch (lang) {
		case 0: return "JOGO BONUS"; break;
		case 1: return "BONUS GAME"; break;
		case 2: return "JUEGO EXTRA"; break;
		default: break;
		}
		return null;
	}
	
	/// <summary>
	/// Each variant ends with an article or preposition, so it needs text placed after it to form a
	/// full phrase.
	/// </summary>
	public static string bonus_bemvindo(int lang) {
		switch (lang) {
		case 0: return "BEM VINDO AO"; break;
		case 1: return "WELCOME TO THE"; break;
		case 2: return "BIENVENIDO AL"; break;
		default: break;
		}
		return null;
	}

	/// <summary>
	/// Start button label. It is separate from jogar and has different wording in every language.
	/// </summary>
	public static string bt_iniciar(int lang) {
		switch (lang) {
		case 0: return "INICIAR"; break;
		case 1: return "START"; break;
		case 2: return "COMENZAR"; break;
		default: break;
		}
		return null;
	}

}
