-- The entry script: PLua runs it once LoadingFirst starts the Lua layer.
print("entry script: Lua layer started")
