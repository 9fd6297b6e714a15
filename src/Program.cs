/*
 * Long-polls a Telegram bot for updates and answers every message update with "Hi", moving the
 * offset past each handled update.
 */
using System;
using System.Threading.Tasks;
using Telegram.Bot;
using Telegram.Bot.Types;


namespace AntiLink
{
    class Program
    {
        static void Main(string[] args)
        {
            var bot = new TelegramBotClient(new TelegramBotClientOptions(Environment.GetEnvironmentVariable("BOT_TOKEN") ?? "YOUR_BOT_TOKEN", Environment.GetEnvironmentVariable("BOT_API_URL")));

            int offset = 0;
            try
            {

                while (true)
                {

                    // res is the inner task returned by GetUpdates, and reading res.Result below
                    // blocks until that batch arrives.
                    var res = Task.Run(async () => bot.GetUpdates(offset)).Result;

                    foreach (var item in res.Result)
                    {
                        switch (item.Type)
                        {
                            case Telegram.Bot.Types.Enums.UpdateType.Message:
                                bot.SendMessage(item.Message.Chat.Id, "Hi");
                                break;
                        }

                        // Setting offset one past the last update id, for example 41 to 42, makes
                        // the next request skip updates already handled.
                        offset = item.Id + 1;


                    }



                }
            }
            catch (Exception)
            {


            }
        }
    }
}
