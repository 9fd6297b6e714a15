import os, socket, subprocess, time


def test_bot_says_hi_once_to_each_message_and_ends_when_api_is_gone():
    with socket.socket() as s:
        s.bind(("127.0.0.1", 0))
        port = s.getsockname()[1]
    stub = subprocess.Popen(["python3", "stubs/botapi.py", str(port), "message 7 hello",
                             "edited_message 7 hello!", "message 8 yo"], stdout=subprocess.PIPE, text=True)
    time.sleep(1)
    env = dict(os.environ, BOT_TOKEN="1:x", BOT_API_URL=f"http://127.0.0.1:{port}")
    bot = subprocess.Popen(["dotnet", "run", "--project", "src", "--no-build"], env=env)
    try:
        time.sleep(10)
        stub.kill()
        assert sorted(stub.stdout.read().splitlines()) == ["7 Hi", "8 Hi"]
        assert bot.wait(30) == 0
    finally:
        stub.kill()
        bot.kill()
